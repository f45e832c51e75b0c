// Stand-in for Telerik's WPF controls, which no package registry serves. Each control is the plain
// WPF control it builds on, with only the members that GisCore and GisMainFormCore call.
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.RibbonView;

[assembly: XmlnsDefinition("http://schemas.telerik.com/2008/xaml/presentation", "Telerik.Windows.Controls")]

namespace Telerik.Windows.Controls.RibbonView
{
    public enum ButtonSize
    {
        Small,
        Medium,
        Large
    }
}

namespace Telerik.Windows.Controls
{
    public class RadRibbonView : ItemsControl
    {
        /// <summary>
        /// In this stub contextual groups are only collected and never displayed, unlike Telerik,
        /// which shows them above their tabs.
        /// </summary>
        private readonly ObservableCollection<RadRibbonContextualGroup> _contextualGroups = new ObservableCollection<RadRibbonContextualGroup>();

        public ObservableCollection<RadRibbonContextualGroup> ContextualGroups
        {
            get { return _contextualGroups; }
        }
    }

    public class RadRibbonTab : HeaderedItemsControl
    {
    }

    public class RadRibbonGroup : HeaderedItemsControl
    {
        public ImageSource Icon { get; set; }
    }

    public class RadRibbonContextualGroup : HeaderedItemsControl
    {
    }

    /// <summary>
    /// Shows its Text under the LargeImage; the image is shown only at ButtonSize.Large.
    /// </summary>
    public class RadRibbonButton : Button
    {
        private readonly Image _image = new Image { Width = 32, Height = 32, Visibility = Visibility.Collapsed };
        private readonly TextBlock _text = new TextBlock { HorizontalAlignment = HorizontalAlignment.Center };
        private ButtonSize _size;

        public RadRibbonButton()
        {
            StackPanel panel = new StackPanel();
            panel.Children.Add(_image);
            panel.Children.Add(_text);
            Content = panel;
        }

        public string Text
        {
            get { return _text.Text; }
            set { _text.Text = value; }
        }

        public ImageSource LargeImage
        {
            get { return _image.Source; }
            set { _image.Source = value; }
        }

        public ButtonSize Size
        {
            get { return _size; }
            set
            {
                _size = value;
                // The text stays visible at every size here, unlike Telerik, where a Small button
                // shows only its small image.
                _image.Visibility = value == ButtonSize.Large ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }

    /// <summary>
    /// A click opens DropDownContent below the button when it is a context menu.
    /// </summary>
    public class RadRibbonDropDownButton : RadRibbonButton
    {
        public object DropDownContent { get; set; }

        protected override void OnClick()
        {
            base.OnClick();
            // Only a ContextMenu opens here; Telerik's button shows any DropDownContent in its
            // popup.
            ContextMenu menu = DropDownContent as ContextMenu;
            if (menu != null)
            {
                menu.PlacementTarget = this;
                menu.Placement = PlacementMode.Bottom;
                menu.IsOpen = true;
            }
        }
    }

    public class RadMenuItem : MenuItem
    {
    }

    public class RadContextMenu : ContextMenu
    {
    }

    public class RadListBox : ListBox
    {
    }

    public class RadButton : Button
    {
    }
}
