/*
 * Represents a grain's outline as an ordered set of point lists, where the first list is the
 * external perimeter and any later lists are interior void perimeters. AllPerimeters yields them
 * back in that order, external first, which is the order the SVG path builder writes them in.
 */
namespace ImageProcessing.GrainProcessing
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public static class CompoundPerimeterExtensions
    {
        public static IEnumerable<IReadOnlyList<System.Drawing.Point>> AllPerimeters(this ICompoundPerimeter perimeters)
        {
            // The external perimeter is yielded before any void, so consumers can rely on the
            // first item being the outer outline.
            yield return perimeters.ExternalPerimeter;

            foreach (IReadOnlyList<System.Drawing.Point> interiorVoidPerimeter in perimeters.InteriorVoidPerimeters)
            {
                yield return interiorVoidPerimeter;
            }
        }
    }

    /// <summary>
    /// Wrapper class to hold grain perimeters.
    /// </summary>
    internal class GrainPerimeters : ICompoundPerimeter
    {
        private readonly IEnumerable<IReadOnlyList<System.Drawing.Point>> _allPerimeters;

        public IReadOnlyList<System.Drawing.Point> ExternalPerimeter => _allPerimeters.First();
        /// <summary>
        /// Skip(1) runs over the stored list on every access rather than being copied once.
        /// </summary>
        public IEnumerable<IReadOnlyList<System.Drawing.Point>> InteriorVoidPerimeters => _allPerimeters.Skip(1);

        internal GrainPerimeters(List<List<System.Drawing.Point>> allPerimeters)
        {
            // An empty list is rejected here because ExternalPerimeter calls First(), which would
            // otherwise throw later on an empty sequence.
            if (allPerimeters == null || !allPerimeters.Any())
            {
                throw new ArgumentOutOfRangeException(nameof(allPerimeters));
            }

            _allPerimeters = allPerimeters;
        }
    }
}
