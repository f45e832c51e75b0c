// The example host's MEF manager: wraps the host's container.
using GisCore;
using System.ComponentModel.Composition.Hosting;

namespace GisHost
{
    public class MefManager : IMEFManager
    {
        private readonly CompositionContainer _container;

        public MefManager(CompositionContainer container)
        {
            _container = container;
        }

        public void Dispose()
        {
            _container.Dispose();
        }
    }
}
