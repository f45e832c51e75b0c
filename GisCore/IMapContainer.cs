using System.Windows.Controls;

namespace GisCore
{
    public interface IMapContainer
    {
        /// <summary>
        /// The left slide panel; menu controls of MenuControlType.SlidePanel are added to it.
        /// </summary>
        Panel LeftPanel { get; }
    }
}
