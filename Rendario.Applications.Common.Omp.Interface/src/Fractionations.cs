namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// All frames saved, each as its own fraction, in EER format.
    /// </summary>
    public interface IEerFractionation : IFractionationType
    {
    }

    public class EquidistantFractionation : IEquidistantFractionation
    {
    }

    public class VaridistantFractionation : IVaridistantFractionation
    {
    }

    public class EerFractionation : IEerFractionation
    {
    }
}
