namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IEquidistantFractionation : IFractionationType
    {
    }
}
