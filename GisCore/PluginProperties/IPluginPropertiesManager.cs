/*
 * Exposes every plugin's settings object and persists them all through Save.
 */
using System.Collections.Generic;

namespace GisCore.PluginProperties
{
    public interface IPluginPropertiesManager
    {
        IEnumerable<IPluginProperties> PluginProperties { get; }

        void Save();
    }
}
