namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IOffloading
    {
        void RegisterOffloadingHandler(IOffloadingHandler offloadingHandler);
    }
}
