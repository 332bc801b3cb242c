namespace Rendario.Applications.Common.Omp.Interface
{
    public interface ISpecimenHolder
    {
        string Name { get; }
        Holder Type { get; }
        HolderAxisType AxisType { get; }
        HolderAxisMovement AxisMovement { get; }
    }

    /// <summary>
    /// A specimen holder as the stage knows it: its name, kind and what its extra axis does.
    /// </summary>
    public class SpecimenHolder : ISpecimenHolder
    {
        public SpecimenHolder(string name, Holder type, HolderAxisType axisType, HolderAxisMovement axisMovement)
        {
            Name = name;
            Type = type;
            AxisType = axisType;
            AxisMovement = axisMovement;
        }

        public string Name { get; }
        public Holder Type { get; }
        public HolderAxisType AxisType { get; }
        public HolderAxisMovement AxisMovement { get; }
    }
}
