namespace Rendario.Applications.Common.Omp.Interface.SampleLoading
{
    public interface ITransferActionEvents
    {
    }
}
