using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Common.Utils
{
    /// <summary>
    /// Values of a Zenveto data file's image matrix.
    /// </summary>
    public static class ZenvetoImageMatrix
    {
        /// <summary>
        /// A stage position as a Zenveto data file holds it: X, Y, Z in metres and R in radians,
        /// each a child node.
        /// </summary>
        public class ZenvetoPosition
        {
            public double X { get; set; }

            public double Y { get; set; }

            public double Z { get; set; }

            public double R { get; set; }

            public Position StagePosition => new Position(Length.FromMeters(X), Length.FromMeters(Y), Length.FromMeters(Z), Angle.FromRadians(R));
        }
    }
}
