/*
 * Declares registering an offloading handler and a property that returns one.
 */
namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IOffloading
    {
        IOffloadingHandler OffloadingHandler { get; }
        void RegisterOffloadingHandler(IOffloadingHandler offloadingHandler);
    }
}
