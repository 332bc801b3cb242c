namespace IomAcquisitionCameraRCW
{
    using System.Collections;
    using System.Collections.Generic;
    using System.Runtime.InteropServices;

    /// <summary>
    /// All frames of an exposure written as fractions in EER format; it carries no values.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEerFractionation : IFractionationType
    {
    }

    /// <summary>
    /// The fractionation kinds carry only values, so a client creates them in process and hands
    /// them to the camera context.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class EquidistantFractionationClass : IEquidistantFractionation
    {
        public int NumberOfFractions { get; set; }
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class VaridistantFractionationClass : IVaridistantFractionation
    {
        public IFrameRangeCollection Fractions { get; } = new FrameRangeCollectionClass();
    }

    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class EerFractionationClass : IEerFractionation
    {
    }

    /// <summary>
    /// The frame ranges of a varidistant fractionation, in the order they were added.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class FrameRangeCollectionClass : IFrameRangeCollection
    {
        private readonly List<Rendario.Common.gen.RangeInt> ranges = new List<Rendario.Common.gen.RangeInt>();

        public IEnumerator GetEnumerator() => ranges.GetEnumerator();

        public Rendario.Common.gen.RangeInt this[int index] => ranges[index];

        public int Count => ranges.Count;

        public void Clear() => ranges.Clear();

        public void Add(Rendario.Common.gen.RangeInt pItem) => ranges.Add(pItem);
    }
}
