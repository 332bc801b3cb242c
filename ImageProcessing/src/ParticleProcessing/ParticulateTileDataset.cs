/*
 * Turns a tiled dataset into particles one tile at a time. Each tile's pixels are split into
 * fragments, and a fragment that reaches no adjacent tile becomes a particle at once. Other
 * fragments are first offered to partial particles from earlier tiles whose edge pixels cross into
 * this tile, and any fragment none of them claims starts a new partial particle. Partial particles
 * enter the result only after the last tile, and one running counter, passed by reference, gives
 * each particle its id.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using ClassifiedResult.Id;
using ClassifiedResult.Interface.DataSource;
using ClassifiedResult.Types;
using ClassifiedResult.Interface.Particles;
using Emgu.CV;
using Emgu.CV.Structure;
using Rendario.Applications.SelveLix.BasicTypes;
using ImageProcessing.ParticleCollection;
using ImageProcessing.SampleSegmentation;
using Welteren.Utils.Common.Collections;
using Welteren.Utils.Common.QSUtils;

namespace ImageProcessing.ParticleProcessing
{
    /// <summary>
    /// This acts as a facade class for particle finding. 
    /// </summary>
    public class ParticulateTileDataset : IParticulateTileData
    {
        private IParticleFragmentFactory<byte> _particleFragmentFactory;
        /// <summary>
        /// Builds a particle from a single fragment, both for complete fragments and for new
        /// partial particles.
        /// </summary>
        private IParticleFactory<byte> _particleMaskFactory;
        private IParticleSplitterFactory _particleSplitterFactory;
        public ParticulateTileDataset(IParticleFragmentFactory<byte> particleFragmentFactory,  IParticleFactory<byte> particleMaskFactory, IParticleSplitterFactory particleSplitterFactory)
        {
            _particleFragmentFactory = particleFragmentFactory;
            _particleMaskFactory = particleMaskFactory;
            _particleSplitterFactory = particleSplitterFactory;
        }

        public IParticlesSeparationResult FindParticleFragments(ITile tile, ParticleSplitterSettings particleSplitterSettings, ParticleSplitterAlgorithm particleSplitterAlgorithm, CancellationToken cancellationToken, bool produceTestingResults = false)
        {
            using (var image = new Image<Gray, byte>(tile.Pixels))
            {
                // When the pixel buffer is larger than the tile's stated size, the region of
                // interest limits processing to the top-left Width x Height area.
                if (image.Size != new Size(tile.Width, tile.Height))
                {
                    image.ROI = new Rectangle(0, 0, tile.Width, tile.Height);
                }

                // A splitter is created for each call and disposed once its result has been
                // returned.
                using (var particleSplitter = _particleSplitterFactory.Create(particleSplitterAlgorithm))
                {
                    return particleSplitter.FindParticleFragments(tile, image, particleSplitterSettings,
                        cancellationToken, produceTestingResults);
                }
            }
        }

        public IParticleCollection FindParticles(IDataSet dataset, ParticleSplitterSettings particleSplitterSettings, ParticleSplitterAlgorithm particleSplitterAlgorithm, CancellationToken cancellationToken, IProgressDisplay progressDisplay = null)
        {
            var particleCollection = new ParticleCollection.ParticleCollection();
            var partiallyCompleteParticles = new LinkedList<IParticle<byte>>();
            uint numParticlesFound = 0;

            int completedCount = 0;
            int total = dataset.TileProvider.Count();
            foreach (var tile in dataset.TileProvider.Tiles)
            {
                // The count is read before it is incremented, so with 4 tiles the reports are 0,
                // 25, 50 and 75 percent.
                double percentDone = (double)completedCount++ / total * 100.0;
                if (progressDisplay != null)
                {
                    progressDisplay.UpdateProgress(percentDone);
                }


                var newParticleFragments = new LinkedList<IParticleFragment<byte>>();

                using (tile)
                {
                    var newFragments = FindParticleFragments(tile, particleSplitterSettings, particleSplitterAlgorithm,
                        cancellationToken);

                    foreach (var newParticle in newFragments.ParticleFragments)
                    {
                        // A fragment with pixels reaching a neighbouring tile may continue there,
                        // so it is held back for joining instead of becoming a particle now.
                        if (newParticle.ContainsPixelsOnAdjacentTile(dataset.TileProvider))
                        {
                            newParticleFragments.AddLast(newParticle);
                        }
                        else
                        {
                            var p = _particleMaskFactory.CreateParticle(new ParticleId(numParticlesFound), newParticle,
                                dataset.Width, dataset.Height, dataset.TileProvider);
                            particleCollection.Add(p);
                            numParticlesFound++;
                        }
                    }
                }

                // This runs after the tile's fragments are collected and before new partial
                // particles are made, because it decides which fragments join existing particles.
                // It returns the ids of the fragments left over.
                var unprocessedParticleFragmenIds = JoinParticleFragments(dataset, tile.TileId,
                    partiallyCompleteParticles, newParticleFragments);

                var newParticles = CreateNewParticles(dataset, tile, newParticleFragments,
                    unprocessedParticleFragmenIds, ref numParticlesFound);

                partiallyCompleteParticles.AddRange(newParticles);
            }

            // Partial particles, whether or not they grew further, are added to the collection
            // only here, after all tiles.
            particleCollection.AddAll(partiallyCompleteParticles);
            return particleCollection;
        }

        /// <summary>
        /// Makes a particle for each new fragment still in the unclaimed set, in list order. With
        /// the counter at 7 and two such fragments, they get ids 7 and 8 and the counter ends at 9.
        /// </summary>
        private List<IParticle<byte>> CreateNewParticles(IDataSet dataset, ITile tile,
            LinkedList<IParticleFragment<byte>> newParticleFragments,
            ISet<ParticleFragmentId> unprocessedParticleFragmenIds, ref uint numParticlesFound)
        {
            var particleCollection = new List<IParticle<byte>>(newParticleFragments.Count);

            var remainingFragments = newParticleFragments.Where(f => unprocessedParticleFragmenIds.Contains(f.FragmentId)).ToList();

            foreach (var newCompletedParticlefragment in remainingFragments)
            {
                var p = _particleMaskFactory.CreateParticle(new ParticleId(numParticlesFound),
                    newCompletedParticlefragment, dataset.Width, dataset.Height, dataset.TileProvider);
                particleCollection.Add(p);
                numParticlesFound++;
            }

            return particleCollection;
        }

        private static IReadOnlyCollection<IParticle<byte>> FindParticlesTouchingTile(TileId tileId,
            IEnumerable<IParticle<byte>> particles, ITileProvider tileProvider)
        {
            // A particle qualifies if one of its fragments lies on a tile edge whose neighbour in
            // that direction is the given tile. The result is copied to a list because the caller
            // then removes from and appends to the linked list it came from.
            var partialParticlesTouchingTile = particles.Where(particle =>
                particle.Data.Any(fragment => PixelEdgeFactory.Directions.Any(direction => 
                    fragment.TileBoundary(direction) && tileProvider.GetNeighbour(fragment.TileId, direction) == tileId)))
                .ToList();

            return partialParticlesTouchingTile;
        }

        private static IEnumerable<Point> TransformFragmentPointsForDirection(
            IEnumerable<Point> coordinates, PixelEdge direction)
        {
            // Moves each point one step across the edge by the direction's delta; a delta of
            // (0,-1) would take (5,0) to (5,-1).
            return coordinates.Select(p => ((new Point(p.X + direction.Delta().X, p.Y + direction.Delta().Y))));
        }

        /// <summary>
        /// Attaches this tile's new fragments to earlier partial particles that reach into the
        /// tile, and merges partial particles that share a fragment. Particles merged away are
        /// removed from partialParticlesTouchingTile, and the ids of new fragments that no particle
        /// claimed are returned.
        /// </summary>
        private ISet<ParticleFragmentId> JoinParticleFragments(IDataSet dataset, TileId tileId,
            LinkedList<IParticle<byte>> partialParticlesTouchingTile,
            LinkedList<IParticleFragment<byte>> newParticleFragments)
        {
            // For each claimed fragment, holds the ids of the partial particles joined through it;
            // the first id is the particle the fragment was added to.
            var joinedPartialParticles = new Dictionary<ParticleFragmentId, List<ParticleId>>();
            //This contains all newParticleFragments ids at the beginning
            var unprocessedParticleFragmenIds = 
                new HashSet<ParticleFragmentId>(newParticleFragments.Select(fragment => fragment.FragmentId));

            var tileProvider = dataset.TileProvider;

            var particlesTouchingTile = FindParticlesTouchingTile(tileId, partialParticlesTouchingTile, tileProvider);

            foreach (var particle in particlesTouchingTile)
            {
                // Pairs each fragment of the particle with each direction leading into this tile,
                // copied to a list before the loop body adds fragments to the particle.
                foreach (var d in particle.Data.SelectMany(particleFragment =>
                    PixelEdgeFactory.Directions.Where(direction => tileProvider.GetNeighbour(particleFragment.TileId, direction) == tileId)
                        .Select(direction => new {ParticleFragment = particleFragment, Direction = direction})).ToList())
                {
                    var transformedTileCoordinates = TransformParticleFragmentsCoordinateToNewTile(d.ParticleFragment, d.Direction, tileId, tileProvider);
                    // The projected points are converted into each candidate fragment's own
                    // coordinates before the test, so a fragment matches if it holds any pixel
                    // just across the edge.
                    var intersections = newParticleFragments.Where(f => f.ContainsAny(transformedTileCoordinates.TransformTileCoordinatesToParticleCoordinates(f).ToList())).ToList();

                    foreach (var intersection in intersections)
                    {
                        if (joinedPartialParticles.TryGetValue(intersection.FragmentId, out var particlesJoined))
                        {
                            // The particle found through the recorded ids is removed first. If the
                            // current particle's id is already recorded for this fragment, the
                            // removed particle is appended back at the end and the hit is skipped.
                            var existingParticle = FindAndRemoveExistingParticleWithFragment(partialParticlesTouchingTile, particlesJoined);
                            if (particlesJoined.Contains(particle.Id))
                            {
                                partialParticlesTouchingTile.AddLast(existingParticle);
                                continue;
                            }

                            particlesJoined.Add(particle.Id);

                            if (existingParticle != null)
                            {
                                // The current particle absorbs the other particle's fragments, and
                                // the other stays out of the list, so it is not output later.
                                JoinParticles(particle, existingParticle);
                                // Any fragment already joined to the absorbed particle now also
                                // lists the current particle, so later hits on those fragments
                                // find the survivor.
                                foreach (var joinedIds in joinedPartialParticles.Values)
                                {
                                    if (joinedIds.Contains(existingParticle.Id) && !joinedIds.Contains(particle.Id))
                                    {
                                        joinedIds.Add(particle.Id);
                                    }
                                }
                            }
                        }
                        else
                        {
                            particle.AddFragment(intersection);
                            joinedPartialParticles.Add(intersection.FragmentId,
                                new List<ParticleId> {particle.Id});
                        }
                    }
                }
            }

            // The fragments that were never claimed are the ones that start new partial particles.
            unprocessedParticleFragmenIds.ExceptWith(joinedPartialParticles.Keys);
            return unprocessedParticleFragmenIds;
        }

        private static IEnumerable<Point> TransformParticleFragmentsCoordinateToNewTile<T>(
            IParticleFragment<T> particleFragment, PixelEdge direction, TileId destinationTileId, ITileProvider tileProvider)
            where T: struct
        {
            // Edge pixels go from fragment coordinates to source-tile coordinates, then to
            // measurement coordinates, where they are shifted one step across the edge, and
            // finally into the destination tile's coordinates.
            var edgeCoordinates = particleFragment.GetEdgeCoordinates(direction);
            var edgeCoordinatesForTile = particleFragment.TransformParticleCoordinatesToTileCoordinates(edgeCoordinates);
            var tileCoordinatesRelativeToTileMeasurement = TransformFragmentPointsForDirection(
                tileProvider.TransformTileCoordinatesToMeasurementCoordinates(particleFragment.TileId, edgeCoordinatesForTile), direction);
            var tileCoordinatesRelativeToDestinationTile = tileProvider.TransformMeasurementCoordinatesToTileCoordinates(destinationTileId, tileCoordinatesRelativeToTileMeasurement);
            return tileCoordinatesRelativeToDestinationTile;
        }

        /// <summary>
        /// Adds all fragments of the second particle to the first; removing the second particle
        /// from any list is left to the caller.
        /// </summary>
        private static void JoinParticles(IParticle<byte> existingParticle, IParticle<byte> particleToBeJoinedAndErased)
        {
            existingParticle.AddFragments(particleToBeJoinedAndErased.Data);
        }

        /// <summary>
        /// Throws on an empty list and returns null when no node carries one of the given ids.
        /// Otherwise it unlinks and returns the first matching particle.
        /// </summary>
        private static IParticle<byte> FindAndRemoveExistingParticleWithFragment(LinkedList<IParticle<byte>> partiallyCompleteParticles, ICollection<ParticleId> joinedParticles)
        {
            if (partiallyCompleteParticles.Count == 0)
            {
                throw new ArgumentException("Expected the list to have 1 or more items in it",
                    nameof(partiallyCompleteParticles));
            }

            var existingParticleNode = partiallyCompleteParticles.EnumerateNodes()
                .FirstOrDefault(node => joinedParticles.Contains(node.Value.Id));

            if (existingParticleNode == null)
            {
                return null;
            }

            var existingParticle = existingParticleNode.Value;
            partiallyCompleteParticles.Remove(existingParticleNode);
            return existingParticle;
        }

    }
}
