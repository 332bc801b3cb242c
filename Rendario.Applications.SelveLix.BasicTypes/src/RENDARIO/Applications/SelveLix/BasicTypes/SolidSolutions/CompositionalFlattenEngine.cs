namespace Rendario.Applications.SelveLix.BasicTypes.SolidSolutions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using BasicTypes.MineralDatabase;
    using Rendario.Applications.SelveLix.BasicTypes.Models;
    using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions.CompositionalFlattener;
    using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;
    using Welteren.Utils.Common.Geometry;

    /// <summary>
    /// A solid-solution proportion paired with its point on the composition diagram. A null
    /// position is kept as null.
    /// </summary>
    public struct CompositionResult
    {
        public CompositionResult(double concentration, PointSingle position) : this()
        {
            Concentration = concentration;
            if (position != null)
            {
                // Copies the point so that later changes to the caller's instance do not show up
                // here.
                Position = new PointSingle(position.X, position.Y);
            }
            else
            {
                Position = null; //Compositional flatten code responsible for assigning Unclasified to an unclasified line/triangle/quad.
            }
        }
        public double Concentration { get; }
        public PointSingle Position { get; }
    }

    public partial class CompositionalFlattenEngine : ICompositionalFlattenEngine
    {

        public CompositionalFlattenEngine(IMineralDatabase mineralDatabase, IMineralEndMemberClamp mineralEndMemberClamp = null)
        {
            MineralDatabase = mineralDatabase;
            MineralEndMemberClamp = mineralEndMemberClamp;

            // Default to a sane number probably shouldn't ever need more than this
            MaximumExtent = 100;
        }

        /// <summary>
        /// Defaults to 100 and can be changed after construction.
        /// </summary>
        public int MaximumExtent { get; set; }

        public IMineralDatabase MineralDatabase { get; }

        public IMineralEndMemberClamp MineralEndMemberClamp { get; }

        /// <summary>
        /// Definitely cannot put <see cref="ICompositionalRange"/> as a param because just because we are on the same order doesn't mean
        /// we have the same mineral variations.
        /// </summary>
        public PointSingle FlattenToPlane(ICollection<KeyValuePair<MineralId, double>> orderedComposition)
        {
            // Returns null when the factory has no flattener for this number of vertices or when
            // the flattener gives no point. Values are passed in the collection's order, so the
            // caller must order them to match the vertices.
            PointSingle position = CompositionalFlattenFactory.Create(orderedComposition.Count)?.FlattenComposition(orderedComposition.Select(n => n.Value).ToList());
            if (position == null)
            {
                // These sometimes, but only sometimes, can return null so checking here
                return null;
            }
            return position;
        }

        public bool ComputeSolidSolutionComposition(IEnumerable<KeyValuePair<MineralVariationId, double>> rawVariationComposition, out Dictionary<SolidSolutionCompositionalRangeId, CompositionResult> result, bool clampMineralCompositionToEndMembersIfSufficientlyClose)
        {
            var mineralComposition = rawVariationComposition.ToDictionary(o => o.Key, o => o.Value);

            // The clamp can change mineralComposition in place, and the reordering below reads the
            // clamped values.
            var solidSolutionProportions = ComputeSolidSolutionProportions(mineralComposition);

            var sumOfSolidSolutions = solidSolutionProportions.Values.Sum();
            // Sums above 100% by more than rounding error are rejected by throwing, not by
            // rescaling.
            if (sumOfSolidSolutions > 1.001)
            {
                // Note - once again to re-iterate its completely intentional beyond small floating point rounding errors that we throw here
                throw new ArgumentOutOfRangeException("rawVariationComposition", "The sum of solid soultions exceeded 100%. Something is wrong");
            }

            var finalSolutions = new Dictionary<SolidSolutionCompositionalRangeId, CompositionResult>();

            // Now that we've computed what solid solutions exist compute the relative concentration by taking the mineral varieties at each corner and computing a weighted percentage of each species
            foreach (var solidSolutionProportion in solidSolutionProportions)
            {
                var solidSolutionName = solidSolutionProportion.Key;
                var proportion = solidSolutionProportion.Value;

                if (proportion == 0)
                {
                    continue;
                }

                SolidSolutionCompositionalRangeId rangeId = null;
                // (-1,-1) is the position kept when the composition is not flattened or has no
                // range definition.
                var positionSingle = new PointSingle(-1, -1);

                SolidSolutionCompositionalRangeDefinition compositionalRange;
                if (MineralDatabase.SolidSolutionCompositionalRanges.TryGetValue(solidSolutionName, out compositionalRange))
                {
                    ICollection<KeyValuePair<MineralId, double>> orderedMineralComposition = ReorderCompositionToMatchVertexOrder(solidSolutionName, proportion, compositionalRange, mineralComposition);

                    if (orderedMineralComposition.Any())
                    {
                        // If every vertex concentration is zero, the solid solution is left out of
                        // the result.
                        bool skip = orderedMineralComposition.All(c => c.Value == 0);
                        if (skip)
                        {
                            continue;
                        }
                    }

                    if (orderedMineralComposition.Any())
                    {
                        // The vertex concentrations must sum to 1 within 0.01. Otherwise the
                        // flattened point would be meaningless.
                        if (Math.Abs(1 - orderedMineralComposition.Sum(o => o.Value)) > 0.01)
                        {
                            throw new Exception("Crapped out because we have two solid solutions that share 2 or more end members. Or a solid solution compositional range is not in sync because new minerals have been added in solid solution in the MELTETRA but not in the compositinlal ranges (eg Montorillonite Ca)");
                        }
                    }

                    if (!compositionalRange.ReducedSolidSolutionSeries)
                    {
                        var position = FlattenToPlane(orderedMineralComposition);
                        if (position != null)
                        {
                            positionSingle = position;

                            foreach (var candidateCompositionalRange in compositionalRange.CompositionalRanges)
                            {
                                var hitTest = CompositionalRangeFactory.Create(candidateCompositionalRange);
                                // The first range whose shape contains the point wins, so the
                                // order of CompositionalRanges decides overlaps. Ranges without a
                                // usable shape are skipped.
                                if (hitTest?.Contains(position.X, position.Y) == true)
                                {
                                    if (!candidateCompositionalRange.IsValid)
                                    {
                                        // A hit on a range marked invalid discards every result so
                                        // far and reports failure.
                                        result = new Dictionary<SolidSolutionCompositionalRangeId, CompositionResult>();

                                        //The geometry consider this spectrum as being outside of the compostional range.
                                        //Need to get the lower level code to force this into the Unclassified compoitionalRange.
                                        return false;
                                    }

                                    rangeId = new SolidSolutionCompositionalRangeId(solidSolutionName, candidateCompositionalRange);
                                    break;
                                }
                            }
                        }
                    }
                    // No else because of Olivine (which for the purposes of flattening has been designed to have no flatten algorithm)
                }

                // When nothing was matched, this falls back to the one range flagged as covering
                // the entire series. Single throws unless exactly one such range exists.
                rangeId = rangeId ?? MineralDatabase.SolidSolutionCompositionalRangeIds[solidSolutionName].Single(r => r.CompositionalRange.EntireRangeFlag);

                // We need the concentration of the mineral in the result.
                finalSolutions[rangeId] = new CompositionResult(proportion, positionSingle);
            }

            result = finalSolutions;

            // Also returns false when every proportion was zero or skipped.
            if (!result.Any())
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Computes how much of a solid solution we have based on minerals
        /// </summary>
        public Dictionary<SolidSolutionName, double> ComputeSolidSolutionProportions(Dictionary<MineralVariationId, double> mineralVariationComposition)
        {
            var solidSolutionProportions = MineralDatabase.GetSolidSolutionProportions(mineralVariationComposition);

            MineralEndMemberClamp?.ConvertCornerCompositionToPreferredSolidSolution(mineralVariationComposition, solidSolutionProportions);

            // The clamp is repeated until it reports no change, with at most 100 passes, and the
            // proportions are recomputed each time. A clamp of (0.99, 0.01) can take another pass
            // to reach (1.00, 0.00).
            for (var i = 0; i < 100; i++)
            {
                solidSolutionProportions = MineralDatabase.GetSolidSolutionProportions(mineralVariationComposition);


                // Keep doing this until we can clamp no more sometimes we clamp (0.99, 0.01) then clamp again to (1.00, 0.00)
                if (MineralEndMemberClamp?.ConvertCornerCompositionToPreferredSolidSolution(mineralVariationComposition, solidSolutionProportions) != true)
                {
                    break;
                }
            }

            return solidSolutionProportions;
        }

        public PointSingle CalculateMidpoint(SolidSolutionCompositionalRangeId compositionalRangeId)
        {
            var range = compositionalRangeId.CompositionalRange;
            var solidSolutionSpecification = MineralDatabase.SolidSolutionCompositionalRanges[compositionalRangeId.SolidSolutionName];

            if (!range.Points.Any())
            {
                // A range with no points uses the vertex count, or, if there are no vertices, the
                // number of minerals in the encompassing solid solution.
                var numberOfPoints = solidSolutionSpecification.MineralVertices.Count > 0 ? solidSolutionSpecification.MineralVertices.Count : MineralDatabase.MineralsBySolidSolutionName[range.EncompassingSolidSolution].Count;
                if (numberOfPoints == 1)
                {
                    return new PointSingle(0, 0);
                }
                // Assumes its in corner, inspired by tridymite which only has 1 mineral in it. All other cases will be covered further down
                return CompositionalFlattenFactory.Create(numberOfPoints).CalculateMidpoint();
            }

            return GetCentroid(range.Points);
        }

        /// <summary>
        /// Uses the shoelace formula for the centroid of a simple polygon. The winding direction
        /// cancels out when dividing by 3 times the signed area.
        /// </summary>
        private PointSingle GetCentroid(List<PointSingle> polygon)
        {
            float centroidX = 0;
            float centroidY = 0;
            float signedArea = 0;
            float x0; // Current vertex X
            float y0; // Current vertex Y
            float x1; // Next vertex X
            float y1; // Next vertex Y
            float tempArea; // Partial Signed Area

            // A two-point range is a segment with no area, so its midpoint is used.
            if (polygon.Count == 2)
            {
                return new PointSingle((polygon[0].X + polygon[1].X) / 2, (polygon[0].Y + polygon[1].Y) / 2);
            }

            // For all vertices
            var i = 0;
            var j = polygon.Count - 1;
            while (i < polygon.Count)
            {
                x0 = polygon[i].X;
                y0 = polygon[i].Y;
                x1 = polygon[j].X;
                y1 = polygon[j].Y;
                tempArea = (x0 * y1) - (x1 * y0);
                signedArea += tempArea;
                centroidX += (x0 + x1) * tempArea;
                centroidY += (y0 + y1) * tempArea;
                // j trails i, so every vertex is paired with the one before it, and the first
                // vertex with the last.
                j = i++;
            }

            // A degenerate polygon with near-zero area gives null, not a division blow-up.
            if (Math.Abs(signedArea) < 1E-7)
            {
                return null;
            }

            signedArea *= 3;
            return new PointSingle(centroidX / signedArea, centroidY / signedArea);
        }

        public List<Tuple<MineralId, double>> SpeciesDistance(ICompositionalRange compositionalRange, SolidSolutionCompositionalRangeDefinition definition, PointSingle speciesPosition)
        {
            // This compares references, so only the shared Unclassified instance takes this path.
            if (compositionalRange == SolidSolutionCompositionalRangeId.Unclassified.CompositionalRange)
            {
                return new List<Tuple<MineralId, double>> { new Tuple<MineralId, double>(MineralId.Unclassified, 0) };
            }

            var encompassingMinerals = MineralDatabase.MineralsBySolidSolutionName[compositionalRange.EncompassingSolidSolution];

            #region Solid solutions which have reduced species

            // Reduced series and whole-family ranges report a distance of 0 for every mineral.
            if (definition.ReducedSolidSolutionSeries)
            {
                return encompassingMinerals.Select(m => new Tuple<MineralId, double>(m.Id, 0)).ToList();
            }

            var entireSeries = definition.MineralVertices.Count == 0 && compositionalRange.EntireRangeFlag;
            if (!entireSeries && encompassingMinerals.Count != definition.MineralVertices.Count)
            {
                throw new Exception("This point should have been a full mineral or the number of vertices matched. But neither occurred");
            }

            if (definition.MineralVertices.Count == 0)
            {
                // If there are no vertices (its an entire family of minerals) then the distance is pretty meaningless, so just return 0 for everything.
                return encompassingMinerals.Select(m => new Tuple<MineralId, double>(m.Id, 0)).ToList();
            }
            #endregion

            #region CodeContracts
            // This compares against the factory's sentinel position by reference.
            if (ReferenceEquals(speciesPosition, CompositionalFlattenFactory.UninitialisedPosition))
            {
                // This should NOT occur because unclassified or REE should hit up top if it doesn't.
                throw new Exception("Species position is outside the range (-1,-1) and should not be as the mineral detected is not an 'All' solid solution");
            }
            #endregion

            return Rendario.Applications.SelveLix.BasicTypes.SolidSolutions.CompositionalFlattener.CompositionalFlattenFactory.Create(definition.MineralVertices.Count).SpeciesDistance(MineralDatabase, compositionalRange, definition, speciesPosition);
        }
    }
}
