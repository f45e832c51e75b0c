using System.Windows.Controls;
using GisCore.PluginInterfaces;

namespace GisCore
{
    /// <summary>
    /// Docks the plugins' windows and keeps their layout.
    /// </summary>
    public interface IDockManager
    {
        void RegisterRibbon(RibbonControl ribbon);

        /// <summary>
        /// The toggle shows and hides the window; the map has none (null).
        /// </summary>
        void RegisterWindow(IPluginWindow window, bool isMap, CheckBox toggle);

        void SetDefaultLayout();

        void SaveUserLayout();

        void LoadUserLayout();

        bool UserLayoutExist { get; }
    }
}
