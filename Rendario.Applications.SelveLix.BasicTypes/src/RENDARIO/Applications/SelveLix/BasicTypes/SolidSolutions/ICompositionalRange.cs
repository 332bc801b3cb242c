/*
 * Read-only description of a compositional range: its identity, name, colour, an entire-range flag
 * and its list of points. Two typed lookups are marked with JsonIgnore, so they are not written
 * when the range is serialised.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

using Welteren.Utils.Common.ColorHelpers;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public interface ICompositionalRange
    {
        Guid Id { get; }
        string Name { get; }
        [JsonIgnore]
        SolidSolutionCompositionalRangeId GetTypeSafeId { get; }
        [JsonIgnore]
        SolidSolutionName EncompassingSolidSolution { get; }
        Color Colour { get; }
        bool EntireRangeFlag { get; }
        List<PointSingle> Points { get; }
    }
}
