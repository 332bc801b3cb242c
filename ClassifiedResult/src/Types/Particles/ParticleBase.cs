/*
 * Groups the fragments of one particle, which may come from different tiles, and keeps a bounding
 * box for them in whole-measurement coordinates. Each fragment's corners are mapped through the
 * ITileProvider, and the box is built again from every fragment whenever fragments are added. The
 * same pass records which measurement edges the box touches. Pixel access through the indexer is
 * not served at this level, and pixel data stays with the individual fragments.
 */
namespace ClassifiedResult.Types.Particles
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Text;
    using Id;
    using Interface.DataSource;
    using Interface.Particles;

    public abstract class ParticleBase<T> : IParticle<T> where T : struct
    {
        private readonly List<IParticleFragment<T>> _particleFragments;
        private readonly bool[] _measurementBoundaries;
        /// <summary>
        /// The lock flag is checked before pixel access.
        /// </summary>
        private bool _isLocked = false;

        protected ParticleBase(ParticleId particleId, IParticleFragment<T> initialFragment, long measurementWidth,
            long measurementHeight, ITileProvider tileProvider)
            : this(particleId, new[] { initialFragment }, measurementWidth, measurementHeight, tileProvider)
        {
        }

        protected ParticleBase(ParticleId particleId, IEnumerable<IParticleFragment<T>> initialFragments, long measurementWidth,
            long measurementHeight, ITileProvider tileProvider)
        {
            Id = particleId;
            MeasurementWidth = measurementWidth;
            MeasurementHeight = measurementHeight;
            TileProvider = tileProvider;
            // Copies the fragments into a list so that later AddFragments calls can append to it.
            _particleFragments = initialFragments.ToList();
            // Holds one flag per PixelEdge, indexed by the enum's integer value.
            _measurementBoundaries = new bool[4];
            // This must run last, because it reads TileProvider, the fragment list and the
            // boundary array, which are all assigned above.
            ComputeParticleBoundaries();
        }

        public ParticleId Id { get; }

        public int Left { get; private set; } = 0;

        public int Top { get; private set; } = 0;

        public int Width { get; private set; } = 0;

        public int Height { get; private set; } = 0;

        private void ThrowIfNotLocked()
        {
            if (!_isLocked)
            {
                throw new System.Exception("Cannot access pixel data before locking");
            }
        }

        public T this[int x, int y]
        {
            get
            {
                ThrowIfNotLocked();
                throw new System.NotSupportedException("Pixel access is not supported on a particle");
            }

            set
            {
                ThrowIfNotLocked();
                throw new System.NotSupportedException("Pixel access is not supported on a particle");
            }
        }

        public long MeasurementWidth { get; }

        public long MeasurementHeight { get; }

        /// <summary>
        /// Casts the edge to an index into the four-entry array, so PixelEdge values are expected
        /// to lie in 0..3.
        /// </summary>
        public bool MeasurementBoundary(PixelEdge edge)
        {
            var edgeIndex = (int)edge;
            return _measurementBoundaries[edgeIndex];
        }

        public IReadOnlyCollection<IParticleFragment<T>> Data => _particleFragments;

        /// <summary>
        /// The box is rebuilt from all fragments, old and new, not widened step by step.
        /// </summary>
        public void AddFragments(IEnumerable<IParticleFragment<T>> particleFragments)
        {
            _particleFragments.AddRange(particleFragments);
            ComputeParticleBoundaries();
        }

        public ITileProvider TileProvider { get; }

        /// <summary>
        /// Maps each fragment's top-left and bottom-right tile pixels into measurement coordinates
        /// and keeps the smallest left and top and the largest right and bottom. Edges are
        /// inclusive, so a fragment mapped to x 10..19 and another mapped to x 15..30 give Left 10
        /// and Width 30 - 10 + 1 = 21.
        /// </summary>
        private void ComputeParticleBoundaries()
        {
            Left = int.MaxValue;
            Top = int.MaxValue;

            var right = int.MinValue;
            var bottom = int.MinValue;

            _particleFragments.ForEach(particleFragment =>
            {
                var spanningTileCoordinates = new[]
                {
                    new Point(particleFragment.Left, particleFragment.Top),
                    new Point(particleFragment.Right(), particleFragment.Bottom())
                };
                var spanningMeasurementCoordinates = TileProvider.TransformTileCoordinatesToMeasurementCoordinates(
                    particleFragment.TileId, spanningTileCoordinates).ToArray();

                Left = System.Math.Min(Left, spanningMeasurementCoordinates[0].X);
                Top = System.Math.Min(Top, spanningMeasurementCoordinates[0].Y);
                right = System.Math.Max(right, spanningMeasurementCoordinates[1].X);
                bottom = System.Math.Max(bottom, spanningMeasurementCoordinates[1].Y);
            }
            );
            Width = right - Left + 1;
            Height = bottom - Top + 1;

            // An edge flag is set only when the box reaches that edge exactly: column or row 0, or
            // MeasurementWidth - 1 and MeasurementHeight - 1.
            _measurementBoundaries[(int)PixelEdge.Left] = Left == 0;
            _measurementBoundaries[(int)PixelEdge.Top] = Top == 0;
            _measurementBoundaries[(int)PixelEdge.Right] = right == MeasurementWidth - 1;
            _measurementBoundaries[(int)PixelEdge.Bottom] = bottom == MeasurementHeight - 1;
        }

        public override string ToString()
        {
            // This produces text such as "ParticleBase: 3, # fragments=2, FragmentIds=5:1 7:2".
            // Each pair is fragment id:tile id, and Trim removes the trailing space.
            var sb = new StringBuilder($"ParticleBase: {Id}, # fragments={Data.Count}");

            if (_particleFragments.Any())
            {
                sb.Append(", FragmentIds=");

                _particleFragments.ForEach(fragment =>
                {
                    sb.Append($"{fragment.FragmentId.Id}:{fragment.TileId.Id} ");
                }
                );
            }

            return sb.ToString().Trim();
        }
        
    }
}
