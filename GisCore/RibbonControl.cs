/*
 * Builds the ribbon in code as a stack of three parts, top to bottom: a menu bar holding the
 * application menu item, the Telerik ribbon view with one home tab, and a wrap panel for window
 * toggles. The three read-only properties hand out these same parts so that menu controls and
 * toggles can be added to them after construction.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace GisCore
{
    /// <summary>
    /// The main window's ribbon: the application menu, the ribbon itself with its home tab, and the
    /// list of window toggles.
    /// </summary>
    public class RibbonControl : UserControl
    {
        private readonly RadRibbonView _appRibbon = new RadRibbonView { Name = "AppRibbon" };
        private readonly MenuItem _applicationMenu = new MenuItem { Header = "Soubor" };
        private readonly WrapPanel _windowsList = new WrapPanel();

        public RibbonControl()
        {
            _appRibbon.Items.Add(new RadRibbonTab { Name = "HomeRibbonTab", Header = "Domů" });

            Menu menu = new Menu();
            menu.Items.Add(_applicationMenu);

            StackPanel panel = new StackPanel();
            panel.Children.Add(menu);
            panel.Children.Add(_appRibbon);
            panel.Children.Add(_windowsList);
            Content = panel;
        }

        public RadRibbonView AppRibbon
        {
            get { return _appRibbon; }
        }

        /// <summary>
        /// Items added here appear as submenu entries under the single top-level menu item.
        /// </summary>
        public ItemsControl ApplicationMenu
        {
            get { return _applicationMenu; }
        }

        public Panel WindowsList
        {
            get { return _windowsList; }
        }
    }
}
