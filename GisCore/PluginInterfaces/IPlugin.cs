namespace GisCore.PluginInterfaces
{
    public interface IPlugin
    {
        /// <summary>
        /// Called once all windows and menu controls are in place.
        /// </summary>
        void Initialized();
    }
}
