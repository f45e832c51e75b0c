/*
 * Marker interface that adds nothing to IPlugin's Initialized callback.
 */
namespace GisCore.PluginInterfaces
{
    public interface ISinglePlugin : IPlugin
    {
    }
}
