namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IVaridistantFractionation : IFractionationType
    {
    }
}
