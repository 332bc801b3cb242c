/*
 * Picks the two ends of a set of points on one line by checking every pair once and keeping the
 * pair furthest apart.
 */
using System;
using System.Collections.Generic;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    public partial class QuadCompositionalRange
    {
        /// <summary>
        /// The two ends of a line of colinear points: the pair that lies furthest apart.
        /// </summary>
        private static Tuple<PointSingle, PointSingle> FindMinMaxPoints(List<PointSingle> colinearPoints)
        {
            Tuple<PointSingle, PointSingle> ends = null;
            // Starting below zero lets even a pair of coincident points be chosen, since its
            // length of 0 still beats −1. With fewer than two points the loops never run, so null
            // is returned.
            double longest = -1;
            for (int i = 0; i < colinearPoints.Count - 1; i++)
            {
                for (int j = i + 1; j < colinearPoints.Count; j++)
                {
                    double dx = colinearPoints[i].X - colinearPoints[j].X;
                    double dy = colinearPoints[i].Y - colinearPoints[j].Y;
                    // The squared length ranks pairs just as well as the length and skips the
                    // square root. Because the comparison is strict, the first pair found wins a
                    // tie.
                    double length = dx * dx + dy * dy;
                    if (length > longest)
                    {
                        longest = length;
                        ends = Tuple.Create(colinearPoints[i], colinearPoints[j]);
                    }
                }
            }

            return ends;
        }
    }
}
