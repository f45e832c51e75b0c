/*
 * The four places a menu control can go, chosen by its registration.
 */
namespace GisCore
{
    public enum MenuControlType
    {
        Ribbon,
        ApplicationMenu,
        ContextRibbon,
        SlidePanel
    }
}
