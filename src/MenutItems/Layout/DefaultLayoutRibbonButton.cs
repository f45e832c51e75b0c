/*
 * Supplies a large ribbon button for the layout group. GetRegistration says where the button is
 * placed, and GetRegistrationControl builds the button. The last path segment equals the Name that
 * LayoutRibbonGroup gives its group.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using GisCore;

namespace GisMainFormCore.MenutItems.Layout
{
    class DefaultLayoutRibbonButton : MenuControl
    {
        protected override MenuControlRegistration GetRegistration()
        {
            // This shares its path with UserLayoutRibbonButton and differs from it only in Index,
            // 0 here and 1 there.
            return new MenuControlRegistration()
            {
                Index = 0,
                MenuType = MenuControlType.Ribbon,
                Path = "HomeRibbonTab/LayoutRibbonGroup"
            };
        }

        protected override FrameworkElement GetRegistrationControl()
        {
            // The image URI is relative and points into the GisMainFormCore assembly, so the PNG
            // must be built into that assembly.
            RadRibbonButton button = new RadRibbonButton()
            {
                Text = "Základní layout",
                LargeImage = new System.Windows.Media.Imaging.BitmapImage(new System.Uri(@"/GisMainFormCore;component/Images/defaultLayout.png", System.UriKind.Relative)),
                Size = Telerik.Windows.Controls.RibbonView.ButtonSize.Large
            };
            return button;
        }
    }
}
