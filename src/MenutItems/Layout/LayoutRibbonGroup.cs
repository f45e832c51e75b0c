/*
 * Registers a ribbon group titled "Layout" directly under the home tab. The layout buttons
 * register with a path that ends in this group's name.
 */
using GisCore;
using Telerik.Windows.Controls;
using System.Windows;

namespace GisMainFormCore.MenutItems.Layout
{
    public class LayoutRibbonGroup : MenuControl
    {

        protected override MenuControlRegistration GetRegistration()
        {
            return new MenuControlRegistration()
            {
                Index = 0,
                MenuType = MenuControlType.Ribbon,
                Path = "HomeRibbonTab"
            };
        }

        protected override FrameworkElement GetRegistrationControl()
        {
            // The Name comes from the class name, "LayoutRibbonGroup", which the buttons' paths
            // repeat. Renaming the class would change it away from those paths.
            RadRibbonGroup ribbonGroup = new RadRibbonGroup
            {
                Header = "Layout",
                Name = this.GetType().Name,
                Icon = null
            };
            return ribbonGroup;
        }

    }
}
