using System.Windows;

namespace GisCore.PluginProperties
{
    /// <summary>
    /// A plugin's settings. The options window edits a clone, so each implementation must also be
    /// ICloneable.
    /// </summary>
    public interface IPluginProperties
    {
        PluginInfo GetPluginInfo();

        /// <summary>
        /// The plugin's own editor, or null for the shared property grid.
        /// </summary>
        UIElement GetControl();

        /// <summary>
        /// Takes over the values of the given settings.
        /// </summary>
        void Update(IPluginProperties properties);
    }
}
