namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System;

    public interface IEdsSystemCalibration
    {
        /// <summary>
        /// This value can be null as the EDAX engine not used this value, but it is required for import of legacy systems from
        /// the "s7fe1 System.txt" file.
        /// </summary>
        Double? CurrentMnFwhmKv { get; }

        /// <summary>
        /// Count rate calibration factor of the EDS system.
        /// </summary>
        double CountRateCalibration { get; }

        ISystemLegacyConfiguration SpectralEngineCalibration { get; }
    }
}
