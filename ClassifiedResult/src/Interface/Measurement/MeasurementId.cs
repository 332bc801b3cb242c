/*
 * Measurement identity that wraps a Guid in PixelId<Guid>. Equality compares the Guids, and
 * hashing uses the wrapper. The only declared constructor copies another MeasurementId's Guid.
 */
using ClassifiedResult.Id;
using System;

namespace ClassifiedResult.Interface.Measurement
{
    public struct MeasurementId
    {
        private readonly PixelId<Guid> _pixelId;
        public MeasurementId(MeasurementId idSource)
        {
            _pixelId = new PixelId<Guid> { Id = idSource.AsGuid };
        }

        public Guid AsGuid => _pixelId.Id;

        public override bool Equals(object obj) => obj is MeasurementId && this == ((MeasurementId)obj);
        public override int GetHashCode() => _pixelId.GetHashCode();
        public static bool operator ==(MeasurementId x, MeasurementId y) => x.AsGuid == y.AsGuid;
        public static bool operator !=(MeasurementId x, MeasurementId y) => !(x == y);

        public override string ToString()
        {
            return $"{nameof(MeasurementId)}: {AsGuid}";
        }
    }
}
