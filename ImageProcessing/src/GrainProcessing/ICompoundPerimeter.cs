using System.Collections.Generic;
using System.Drawing;

namespace ImageProcessing.GrainProcessing;
/// <summary>
/// Holds one outer boundary plus the boundaries of holes inside it.
/// </summary>
public interface ICompoundPerimeter
{
    IReadOnlyList<Point> ExternalPerimeter { get; }
    /// <summary>
    /// Only top-level voids are kept; a void nested inside another void is dropped.
    /// </summary>
    IEnumerable<IReadOnlyList<Point>> InteriorVoidPerimeters { get; }
}

/// <summary>
/// Given a <see cref="IGrainPathInputData"/> source data, this builds a the external perimeter of the grain, 
/// as well as a list of contained void perimeters, which is itself optimized to retain only the top-level voids
/// </summary>
public interface IExternalPerimeterGenerator
{
    /// <summary>
    /// The mask builder used to produce the grain mask that perimeters are traced from.
    /// </summary>
    IGrainMaskGenerator GrainMaskGenerator { get; }

    ICompoundPerimeter FindPerimeters(IGrainPathInputData targetGrain);
}
