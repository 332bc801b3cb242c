namespace ClassifiedResult.Types
{
    using System.Collections.Generic;
    using System.Linq;
    using Welteren.Utils.Common;

    /// <summary>
    /// Lists every PixelEdge value, for callers that visit all four directions.
    /// </summary>
    public static class PixelEdgeFactory
    {
        /// <summary>
        /// A new list is built on each access, so callers can change it without affecting others.
        /// </summary>
        public static List<PixelEdge> Directions => EnumExtensions.GetValues<PixelEdge>().ToList();
    }
}
