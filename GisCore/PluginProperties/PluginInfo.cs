/*
 * Descriptive plugin data returned by GetPluginInfo; it holds only a title.
 */
namespace GisCore.PluginProperties
{
    public class PluginInfo
    {
        public string Title { get; set; }
    }
}
