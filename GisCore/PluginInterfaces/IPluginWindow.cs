/*
 * A plugin window; the dock manager keys toggled windows by Title.
 */
namespace GisCore.PluginInterfaces
{
    public interface IPluginWindow
    {
        string Title { get; }

        bool IsMap { get; }
    }
}
