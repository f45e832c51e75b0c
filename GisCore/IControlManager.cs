using System;

namespace GisCore
{
    /// <summary>
    /// Puts the plugins' windows and menu controls into the main window, then tells the plugins.
    /// </summary>
    public interface IControlManager
    {
        void Init();

        MenuControl GetMenuControl(Type type);
    }
}
