/*
 * Gives particle fragments their own identity type by wrapping a uint in a PixelId<uint>. Equals,
 * == and != all compare the Id values, and hashing is delegated to the wrapped PixelId.
 */
namespace ClassifiedResult.Id
{
    public struct ParticleFragmentId
    {
        private readonly PixelId<uint> _pixelId;

        /// <summary>
        /// The copy takes the source's Id and builds a new wrapper around it, so the copy compares
        /// equal to the source.
        /// </summary>
        public ParticleFragmentId(ParticleFragmentId idSource)
        {
            _pixelId = new PixelId<uint> { Id = idSource.Id };
        }

        public ParticleFragmentId(uint value)
        {
            _pixelId = new PixelId<uint> { Id = value };
        }

        public uint Id => _pixelId.Id;

        public override string ToString()
        {
            return $"{nameof(ParticleFragmentId)}: {Id}";
        }

        public override bool Equals(object obj) => obj is ParticleFragmentId && this == ((ParticleFragmentId)obj);
        public override int GetHashCode() => _pixelId.GetHashCode();
        public static bool operator ==(ParticleFragmentId x, ParticleFragmentId y) => x.Id == y.Id;
        public static bool operator !=(ParticleFragmentId x, ParticleFragmentId y) => !(x == y);
    }
}
