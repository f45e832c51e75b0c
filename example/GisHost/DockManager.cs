// The example host's dock manager: the registered windows share one area, and a layout is the set
// of windows shown.
using GisCore;
using GisCore.PluginInterfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace GisHost
{
    [Export(typeof(IDockManager))]
    [Export]
    public class DockManager : IDockManager
    {
        private static readonly string UserLayoutFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "userLayout.txt");

        private readonly UniformGrid _area = new UniformGrid();

        /// <summary>
        /// The windows that have a toggle, by title; the map is always shown.
        /// </summary>
        private readonly Dictionary<string, UIElement> _windows = new Dictionary<string, UIElement>();

        public UIElement Area
        {
            get { return _area; }
        }

        public bool UserLayoutExist
        {
            get { return File.Exists(UserLayoutFile); }
        }

        public void RegisterRibbon(RibbonControl ribbon)
        {
            // The toggles reach the ribbon's window list through the control manager; this dock
            // manager needs nothing else from the ribbon.
        }

        /// <summary>
        /// A window that is not a UIElement has nothing to show and is skipped.
        /// </summary>
        public void RegisterWindow(IPluginWindow window, bool isMap, CheckBox toggle)
        {
            UIElement element = window as UIElement;
            if (element == null)
                return;

            _area.Children.Add(element);
            if (toggle != null)
            {
                toggle.SetBinding(ToggleButton.IsCheckedProperty, new Binding("Visibility")
                {
                    Source = element,
                    Mode = BindingMode.TwoWay,
                    Converter = new BooleanToVisibilityConverter()
                });
                _windows[window.Title] = element;
            }
        }

        public void SetDefaultLayout()
        {
            ShowWindows(_windows.Keys);
        }

        public void SaveUserLayout()
        {
            File.WriteAllLines(UserLayoutFile, _windows.Where((w) => w.Value.Visibility == Visibility.Visible).Select((w) => w.Key));
        }

        public void LoadUserLayout()
        {
            ShowWindows(File.ReadAllLines(UserLayoutFile));
        }

        private void ShowWindows(IEnumerable<string> titles)
        {
            HashSet<string> shown = new HashSet<string>(titles);
            foreach (KeyValuePair<string, UIElement> window in _windows)
            {
                window.Value.Visibility = shown.Contains(window.Key) ? Visibility.Visible : Visibility.Collapsed;
            }
        }
    }
}
