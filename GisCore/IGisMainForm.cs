/*
 * Main form contract; the host passes its MEF manager to Init.
 */
namespace GisCore
{
    public interface IGisMainForm
    {
        void Init(IMEFManager mefManager);

        IMEFManager MefManager { get; }
    }
}
