/*
 * Options dialog that lists the plugin property objects from the imported properties manager and
 * lets the user edit clones of them. Each list entry is a TextBlock whose Tag pairs the original
 * object with its clone. Selecting an entry shows the clone in its own control or in a default
 * property grid. OK copies every clone back into its original and saves, while Cancel simply
 * closes and the clones are discarded.
 */
using GisCore.Extensions.LinqExtension;
using GisCore.PluginProperties;
using NLog;
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using WPG;

namespace GisMainFormCore
{
    /// <summary>
    /// Interaction logic for OptionWindow.xaml
    /// </summary>
    public partial class OptionWindow : System.Windows.Window, IOptionsWindow, IPartImportsSatisfiedNotification
    {
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();

        [Import]
        private IPluginPropertiesManager _pluginPropertiesManager;

        public OptionWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once MEF has filled the imports and rebuilds the list from scratch. An object is
        /// listed if any public property has no Browsable attribute or is marked Browsable(true).
        /// An object with no public properties, or with only non-browsable ones, is left out. Any
        /// exception is logged and rethrown.
        /// </summary>
        public void OnImportsSatisfied()
        {
            try
            {
                pluginList.Items.Clear();                
                _pluginPropertiesManager.PluginProperties.ForEach((p) =>
                   {
                       PropertyInfo[] properties = p.GetType().GetProperties();
                       bool browsable = false;
                       foreach (PropertyInfo property in properties)
                       {
                           // Inherited attributes are not looked at, and only the first Browsable
                           // attribute found is checked.
                           object[] attrs = property.GetCustomAttributes(typeof(BrowsableAttribute), false);
                           if (attrs != null && attrs.Length > 0)
                           {
                               if (((BrowsableAttribute)attrs[0]).Browsable)
                               {
                                   browsable = true;
                                   break;
                               }
                           }
                           else
                           {
                               browsable = true;
                               break;
                           }
                       }

                       if (browsable)
                       {
                           // Shown when the properties object has no plugin info.
                           string pluginName = "<None>";
                           if (p.GetPluginInfo() != null)
                           {
                               pluginName = p.GetPluginInfo().Title;
                           }

                           // Each properties object must implement ICloneable, or this cast fails.
                           // Edits then touch only the copy until OK is pressed.
                           pluginList.Items.Add(new TextBlock { Text = pluginName, Tag = new OptionTransaction { Original = p, Copy = (IPluginProperties)((ICloneable)p).Clone() } });
                       }
                   });                
            }
            catch (Exception e)
            {
                logger.ErrorException(null, e);
                throw;
            }
        }

        public bool IsOkCancelEnabled 
        {
            get { return cancelButton.IsEnabled; }
            set
            {
                cancelButton.IsEnabled = value;
                okButton.IsEnabled = value;
            }
        }

        private void Window_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            logger.Info(string.Empty);
        }

        private void Window_Closing(object sender, CancelEventArgs e)
        {
            // Closing is refused while the OK and Cancel buttons are disabled, and this also
            // blocks the title-bar close button.
            e.Cancel = !IsOkCancelEnabled;
            logger.Info(string.Empty);
        }

        private void pluginList_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The panel is cleared first so only the selected entry's editor is shown. With no
            // selection it stays empty.
            pluginPropertiesPanel.Children.Clear();
            
            object selected = pluginList.SelectedItem;
            if (!(selected is TextBlock textBlock))
                return;

            OptionTransaction transaction = (OptionTransaction)textBlock.Tag;

            if (transaction.Copy.GetControl() != null)
            {
                pluginPropertiesPanel.Children.Add(transaction.Copy.GetControl());
            }
            else
            {
                pluginPropertiesPanel.Children.Add(defaultPropertyGrid);
                defaultPropertyGrid.Instance = transaction.Copy;
            }
        }

        /// <summary>
        /// Every entry's original receives its copy's values, even entries never opened, before the
        /// manager saves them all.
        /// </summary>
        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("Options OK click");
            foreach (var p in pluginList.Items)
            {
                if( p is TextBlock textBlock && textBlock.Tag is OptionTransaction transaction )
                {
                    transaction.Original.Update(transaction.Copy );
                }
            }

            _pluginPropertiesManager.Save();
            Close();
        }


        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            logger.Info("Options close click");
            Close();
        }

        private class OptionTransaction
        {
            public IPluginProperties Original { get; set; }
            public IPluginProperties Copy { get; set; }
        }
    }
}
