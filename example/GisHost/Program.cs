// The example host: composes GisMainFormCore with MEF, initializes it and shows its window.
using GisCore;
using GisCore.WPF;
using GisMainFormCore;
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace GisHost
{
    public static class Program
    {
        /// <summary>
        /// WPF needs its UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            Application application = new Application();
            RibbonControl ribbon = new RibbonControl();
            // The catalog holds both the main form assembly and this host, so the form's imports
            // find the DockManager, MapContainer and PluginPropertiesManager exported here.
            CompositionContainer container = new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(GisMainForm).Assembly),
                new AssemblyCatalog(typeof(Program).Assembly)));
            // The ribbon and the MEF manager are not discovered parts, so they are added as values
            // before any part that imports them is created.
            container.ComposeExportedValue(ribbon);
            container.ComposeExportedValue<IMEFManager>(new MefManager(container));

            IGisMainForm mainForm = container.GetExportedValue<IGisMainForm>();
            mainForm.Init(container.GetExportedValue<IMEFManager>());

            Window window = new Window { Title = "GIS", Width = 1024, Height = 768 };
            ribbon.ApplicationMenu.Items.Add(new RadMenuItem
            {
                Header = "Nastavení",
                Command = new RelayCommand((p) =>
                {
                    OptionWindow optionWindow = new OptionWindow { Owner = window };
                    // Each click creates a new window and fills its imports from the container
                    // before showing it modally.
                    container.SatisfyImportsOnce(optionWindow);
                    optionWindow.ShowDialog();
                })
            });

            DockPanel root = new DockPanel();
            Panel leftPanel = container.GetExportedValue<IMapContainer>().LeftPanel;
            DockPanel.SetDock(ribbon, Dock.Top);
            DockPanel.SetDock(leftPanel, Dock.Left);
            root.Children.Add(ribbon);
            root.Children.Add(leftPanel);
            // This lookup works because DockManager also exports its own type, and MEF shares one
            // part instance across both exports, so this is the area the form registers windows
            // into.
            root.Children.Add(container.GetExportedValue<DockManager>().Area);
            window.Content = root;

            application.Run(window);

            // Saves the plugin settings and disposes the MEF manager with its container.
            ((IDisposable)mainForm).Dispose();
        }
    }
}
