namespace Rendario.Applications.Common.Omp.Interface.Interface
{
    public interface ICetaFAcqParams : ICetaAcqParams, IFractionatingParams
    {
    }
}
