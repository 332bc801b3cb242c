/*
 * Sample loader states; Loading is 0, so it is the default.
 */
namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    public enum SampleLoaderState
    {
        Loading,
        NotReady,
        Ready,
        Unloading
    }
}
