/*
 * Stores EDS calibration values behind IEdsSystemCalibration in two forms. SystemCalibration
 * always has CurrentMnFwhmKv and no legacy configuration. SystemCalibrationLegacy has a legacy
 * configuration and a null CurrentMnFwhmKv. The abstract base keeps the three values in read-only
 * fields, exposes them only through explicit interface members, and defines value equality over
 * them. Each subclass makes its own values public by casting itself to the interface.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    public abstract class MeasurementEdsCalibration : IEdsSystemCalibration
    {
        private readonly double? _currentMnFwhmKv;
        private readonly double _countRateCalibration;
        private readonly ISystemLegacyConfiguration _spectralEngineCalibration;

        protected MeasurementEdsCalibration(double? currentMnFwhmKv, double countRateCalibration, ISystemLegacyConfiguration spectralEngineCalibration)
        {
            _currentMnFwhmKv = currentMnFwhmKv;
            _countRateCalibration = countRateCalibration;
            _spectralEngineCalibration = spectralEngineCalibration;
        }

        double? IEdsSystemCalibration.CurrentMnFwhmKv => _currentMnFwhmKv;
        double IEdsSystemCalibration.CountRateCalibration => _countRateCalibration;
        ISystemLegacyConfiguration IEdsSystemCalibration.SpectralEngineCalibration => _spectralEngineCalibration;

        protected bool Equals(IEdsSystemCalibration other)
        {
            // Nullable Equals treats two nulls as equal, and static object.Equals handles a null
            // configuration on either side.
            return _currentMnFwhmKv.Equals(other.CurrentMnFwhmKv) && _countRateCalibration.Equals(other.CountRateCalibration) && Equals(_spectralEngineCalibration, other.SpectralEngineCalibration);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) 
            {
                return false;
            }
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Any IEdsSystemCalibration implementation with equal values compares equal, not only
            // this class hierarchy.
            var other = obj as IEdsSystemCalibration;

            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            // A null nullable value hashes to 0, and a null configuration contributes 0, so equal
            // values give equal hashes.
            return _currentMnFwhmKv.GetHashCode() ^ _countRateCalibration.GetHashCode() ^ (_spectralEngineCalibration != null ? _spectralEngineCalibration.GetHashCode() : 0);
        }
    }

    public class SystemCalibration : MeasurementEdsCalibration
    {
        public SystemCalibration(double currentMnFwhmKv, double countRateCalibration) : base(currentMnFwhmKv, countRateCalibration, null)
        {
        }

        /// <summary>
        /// The constructor takes a non-nullable double, so the stored value is always present when
        /// Value is read.
        /// </summary>
        public double CurrentMnFwhmKv => ((IEdsSystemCalibration) this).CurrentMnFwhmKv.Value;
        public double CountRateCalibration => ((IEdsSystemCalibration) this).CountRateCalibration;
    }

    public class SystemCalibrationLegacy : MeasurementEdsCalibration
    {
        public SystemCalibrationLegacy(double countRateCalibration, ISystemLegacyConfiguration spectralEngineCalibration) : base(null, countRateCalibration, spectralEngineCalibration)
        {
        }

        public static SystemCalibrationLegacy CreateNoOpCalibration()
        {
            // Returns a calibration with a count-rate factor of 1 and a legacy configuration built
            // from the fixed arguments shown.
            return new SystemCalibrationLegacy (1, new SystemLegacyConfiguration(0, 0, 0, 0, 1));
        }

        public double CountRateCalibration => ((IEdsSystemCalibration) this).CountRateCalibration;
        public ISystemLegacyConfiguration SpectralEngineCalibration => ((IEdsSystemCalibration) this).SpectralEngineCalibration;
    }
}
