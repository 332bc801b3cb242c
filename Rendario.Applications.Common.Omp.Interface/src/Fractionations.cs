using System.Collections.Generic;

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
        public bool Enabled { get; set; } = true;

        public int NumberOfFractions { get; private set; }

        public void SetNumberOfFractions(int numberOfFractions)
        {
            NumberOfFractions = numberOfFractions;
        }
    }

    public class VaridistantFractionation : IVaridistantFractionation
    {
        public bool Enabled { get; set; } = true;

        public List<IDoseFractionDefinition> DoseFractions { get; } = new List<IDoseFractionDefinition>();
    }

    public class EerFractionation : IEerFractionation
    {
        public bool Enabled { get; set; } = true;
    }
}
