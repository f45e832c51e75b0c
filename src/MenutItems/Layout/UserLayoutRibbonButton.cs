/*
 * Supplies a large drop-down button whose menu holds a save item and a load item for a layout.
 * GetRegistrationControl builds both items and exposes them through public properties. They are
 * null until that method has run, and each call replaces them with new instances.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using GisCore;

namespace GisMainFormCore.MenutItems.Layout
{
    class UserLayoutRibbonButton : MenuControl
    {
        public RadMenuItem SaveMenuItem { get; set; }
        public RadMenuItem LoadMenuItem { get; set; }

        protected override FrameworkElement GetRegistrationControl()
        {
            SaveMenuItem = new RadMenuItem() { Header = "Ulož layout" };
            LoadMenuItem = new RadMenuItem() { Header = "Načti layout" };

            // Items show in the order they are added, so Save appears above Load.
            RadContextMenu contextMenu = new RadContextMenu();
            contextMenu.Items.Add(SaveMenuItem);
            contextMenu.Items.Add(LoadMenuItem);

            // The context menu built above becomes the drop-down content, so it opens from this
            // button rather than on right-click.
            RadRibbonDropDownButton button = new RadRibbonDropDownButton()
            {
                Text = "Uživatelský layout",
                LargeImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"/GisMainFormCore;component/Images/userLayout.png", System.UriKind.Relative)),
                DropDownContent = contextMenu,
                Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large
            };


            return button;
        }

        protected override MenuControlRegistration GetRegistration()
        {
            // Index 1 is the only value that differs from DefaultLayoutRibbonButton's
            // registration, which uses 0 with the same path.
            return new MenuControlRegistration()
            {
                Index = 1,
                MenuType = MenuControlType.Ribbon,
                Path = "HomeRibbonTab/LayoutRibbonGroup"
            };
        }
    }
}
