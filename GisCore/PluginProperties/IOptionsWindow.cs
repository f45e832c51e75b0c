/*
 * Options window contract exposing one settable flag, IsOkCancelEnabled.
 */
namespace GisCore.PluginProperties
{
    public interface IOptionsWindow
    {
        bool IsOkCancelEnabled { get; set; }
    }
}
