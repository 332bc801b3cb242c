/*
 * Autoloader states; the default value, 0, is Busy, the first member.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public enum AutoloaderState
    {
        Busy,
        GoodForLoad,
        GoodForLoadOrUnload,
        GoodForUnload,
        InProgressLoad,
        InProgressUnload,
        Ready
    }
}
