/*
 * Validates a list of component fractions and turns it into a 2D point, with each subclass
 * supplying the mapping, its corner positions and the clamp to its plot area. FlattenComposition
 * checks the count against RequiredCompositionSize and checks that the sum is close to 1. It then
 * folds small negative fractions to zero, calls FlattenCompositionImpl and finally
 * ClampPointInsideArea, so each subclass receives a checked list and its result is clamped.
 * SpeciesDistance pairs each corner from GetVerticesImpl with the mineral at the same index of the
 * definition's vertex list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.MineralDatabase;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Welteren.BasicTypes.Extensions;
using Welteren.Utils.Common.Geometry;

namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions.CompositionalFlattener
{
    public abstract class AbstractCompositionFlattenerBase : ICompositionFlattener
    {
        /// <summary>
        /// Sums from 0.99 to 1.01 pass; for example, 0.995 is accepted and 0.98 throws.
        /// </summary>
        protected const double _allowedCompositionDeltaFromUnity = 0.01;
        public int MaximumExtent { get; protected set; }

        public int RequiredCompositionSize { get; protected set; }
        public PointSingle FlattenComposition(IList<double> rawPoints)
        {
            if (rawPoints == null)
            {
                throw new ArgumentNullException(nameof(rawPoints));
            }
            if (rawPoints.Count != RequiredCompositionSize)
            {
                throw new ArgumentOutOfRangeException(string.Format("The number of points to be flattened must be {0}", RequiredCompositionSize), "rawPoints");
            }
            double p = rawPoints.Sum();
            if (Math.Abs(1 - p) > _allowedCompositionDeltaFromUnity)
            {
                throw new ArgumentException(string.Format("The sum of the composition should be 1, but yours was {0}", p));
            }
            // Writes back into the caller's list, so the caller sees the adjusted fractions after
            // the call returns.
            ClampSmallNegativeConcentrationsToZero(rawPoints);
            PointSingle point = FlattenCompositionImpl(rawPoints);
            return ClampPointInsideArea(point);
        }

        private void ClampSmallNegativeConcentrationsToZero(IList<double> rawPoints)
        {
            double totalNegativeValue = 0;
            int countOfSkipped = 0;
            for (int i = 0; i < rawPoints.Count; i++)
            {
                if (rawPoints[i] < 0)
                {
                    totalNegativeValue+=rawPoints[i];
                    countOfSkipped++;
                }
            }
            if (countOfSkipped == 0)
            {
                return;
            }
            // The sum check has already ensured that at least one entry is positive, so the
            // divisor is at least 1. Example: [0.6, 0.42, -0.02] gives -0.02 / 2 = -0.01, and the
            // loop yields [0.59, 0.41, 0], which keeps the sum at 1.0.
            double amountToRemoveFromNegativeRaws = totalNegativeValue / (rawPoints.Count - countOfSkipped);
            for (int i = 0; i < rawPoints.Count; i++)
            {
                if (rawPoints[i] < 0)
                {
                    rawPoints[i] = 0;
                    continue;
                }
                if (rawPoints[i] >= amountToRemoveFromNegativeRaws)
                {
                    rawPoints[i]+=amountToRemoveFromNegativeRaws;
                }
            }
        }

        protected abstract PointSingle FlattenCompositionImpl(IList<double> rawPoints);

        public List<Tuple<MineralId, double>> SpeciesDistance(IMineralDatabase mineralDatabase,
            ICompositionalRange compositionalRange, SolidSolutionCompositionalRangeDefinition definition, PointSingle speciesPosition)
        {
            PointSingle[] vertices = GetVerticesImpl();
            var list = new List<Tuple<MineralId, double>>();

            for (int i = 0; i < vertices.Length; i++)
            {
                var vertex = vertices[i];
                // Corner i must line up with entry i of definition.Vertices, because each distance
                // is labelled with the mineral at that position.
                var distance = speciesPosition.DistanceFrom(vertex);
                var compRange = definition.Vertices(mineralDatabase)[i];
                list.Add(new Tuple<MineralId, double>(compRange, distance));
            }
            return list;
        }

        protected abstract PointSingle[] GetVerticesImpl();
        public abstract PointSingle CalculateMidpoint();

        public abstract PointSingle ClampPointInsideArea(PointSingle p);
    }

}
