using System.Collections.Generic;
using System.Linq;
using Maps.Plugins.ViewModels;

namespace Maps.Plugin.Phenom.ViewModels
{
    /// <summary>
    /// Fixed choice lists the Phenom views offer.
    /// </summary>
    public static class AvailableDataBindings
    {
        /// <summary>
        /// Frame counts a scan can average: 1 to 64, in powers of two.
        /// </summary>
        public static IList<Parameter<int>> FramesList { get; } =
            new[] { 1, 2, 4, 8, 16, 32, 64 }.Select(n => new Parameter<int>(n, n.ToString())).ToList();
    }
}
