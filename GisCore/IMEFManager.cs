using System;

namespace GisCore
{
    /// <summary>
    /// The host's MEF container; disposing it disposes the container and its parts.
    /// </summary>
    public interface IMEFManager : IDisposable
    {
    }
}
