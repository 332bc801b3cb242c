using System.Collections.Generic;
using System.Linq;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public partial class RectCompositionalRange
    {
        /// <summary>
        /// True when the four points are the corners of a rectangle with sides along the axes.
        /// </summary>
        public static bool CanCreate(IList<PointSingle> points, out string message)
        {
            var xs = points.Select(p => p.X).Distinct().ToList();
            var ys = points.Select(p => p.Y).Distinct().ToList();
            if (xs.Count != 2 || ys.Count != 2
                || !xs.All(x => ys.All(y => points.Any(p => p.X == x && p.Y == y))))
            {
                message = "The points are not the corners of an axis aligned rectangle";
                return false;
            }

            message = null;
            return true;
        }
    }
}
