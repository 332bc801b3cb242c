using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common.Geometry;
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions.CompositionalFlattener
{
    /// <summary>
    /// This interface is intended to separate the details of hit testing compositions on a compositional range,
    /// from the actual details of how the range flattens the raw compositions and compares that to the post-
    /// flattened range definition. 
    /// </summary>
    /// <remarks>Originally the CompositionRange object was written to always assume that the hull points were
    /// in fact already flattened. However, this is not actually desireable. Flattening could in fact be applied to
    /// arbitrary compositions on field. On the other hand, eq ranges do not use the flattner, so the separation
    /// should help to more easily delegate and maintain the ranges.</remarks>
    public interface ICompositionFlattener
    {
        /// <summary>
        /// Upper bound of the flattened coordinate space; flattened points are expected to fall
        /// within it.
        /// </summary>
        int MaximumExtent { get; }

        /// <summary>
        /// Maps a raw per-component composition onto the two-dimensional plane that range hulls are
        /// compared against.
        /// </summary>
        PointSingle FlattenComposition(IList<double> rawPoints);
        /// <summary>
        /// Returns each mineral species with its distance from the given flattened position, so
        /// callers can pick the nearest species.
        /// </summary>
        List<Tuple<MineralId, double>> SpeciesDistance(IMineralDatabase mineralDatabase, ICompositionalRange compositionalRange, SolidSolutionCompositionalRangeDefinition definition, PointSingle speciesPosition);
        /// <summary>
        /// Centre of the flattened space, usable as a default species position.
        /// </summary>
        PointSingle CalculateMidpoint();
    }
}
