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

        public List<IDoseFractionDefinition> DoseFractions { get; set; } = new List<IDoseFractionDefinition>();

        public int NumberOfFractions => DoseFractions.Count;

        public IVaridistantFractionation Clone() =>
            new VaridistantFractionation { Enabled = Enabled, DoseFractions = new List<IDoseFractionDefinition>(DoseFractions) };
    }

    public class EerFractionation : IEerFractionation
    {
        public bool Enabled { get; set; } = true;

        /// <summary>
        /// EER keeps every frame; the count is known only once the frames are written.
        /// </summary>
        public int NumberOfFractions => 0;
    }
}
