namespace Rendario.Applications.SelveLix.BasicTypes
{
    public interface IEmsSpectrum : ISpectrum
    {
        /// <summary>
        /// Is null when the spectrum has no BSE value.
        /// </summary>
        double? Bse { get; }

        /// <summary>
        /// Serializes the spectrum in the EMS text format.
        /// </summary>
        string GetSpectrumAsEmsFormat();

        /// <summary>
        /// Gets the description optionally specified during the acquisition of the spectrum.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the rate-time detector value.
        /// </summary>
        string RtDet { get; }

        /// <summary>
        /// Gets the EDS detector value.
        /// </summary>
        string EdsDetectorValue { get; }

        /// <summary>
        /// Gets the acquisition system used to capture the spectrum.
        /// </summary>
        string AcquisitionSystem { get; }
    }
}
