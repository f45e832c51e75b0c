// The example host's map container: only the left slide panel, shown at the window's left.
using GisCore;
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace GisHost
{
    [Export(typeof(IMapContainer))]
    public class MapContainer : IMapContainer
    {
        private readonly StackPanel _leftPanel = new StackPanel();

        public Panel LeftPanel
        {
            get { return _leftPanel; }
        }
    }
}
