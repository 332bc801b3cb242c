/*
 * Holds a particle identity as a uint inside a PixelId<uint>. Two ParticleIds are equal exactly
 * when their Id values match, and ToString prints the type name followed by the value, for example
 * "ParticleId: 7".
 */
namespace ClassifiedResult.Id
{
    public struct ParticleId
    {
        private readonly PixelId<uint> _pixelId;

        public ParticleId(ParticleId idSource) : this(idSource.Id)
        {
        }

        public ParticleId(uint value)
        {
            _pixelId = new PixelId<uint> { Id = value };
        }

        public uint Id => _pixelId.Id;

        public override bool Equals(object obj) => obj is ParticleId && this == ((ParticleId)obj);
        public override int GetHashCode() => _pixelId.GetHashCode();
        public static bool operator ==(ParticleId x, ParticleId y) => x.Id == y.Id;
        public static bool operator !=(ParticleId x, ParticleId y) => !(x == y);

        public override string ToString()
        {
            return $"{nameof(ParticleId)}: {Id}";
        }
    }
}
