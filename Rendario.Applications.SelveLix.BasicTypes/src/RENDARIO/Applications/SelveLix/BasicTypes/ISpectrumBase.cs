namespace Rendario.Applications.SelveLix.BasicTypes
{
    /// <summary>
    /// A X-ray spectrum with a fixed number of bins and X-ray energy range.  This is used to provide the description of the
    /// spectrum and also to serialize a spectrum to the database.
    /// </summary>
    public interface ISpectrumBase
    {
        /// <summary>
        /// Beam energy in keV; with EnergyPerChannelKeV and NumChannels it fixes the energy range
        /// the bins cover.
        /// </summary>
        double BeamKeV { get; }
        /// <summary>
        /// Width of one bin in keV, so channel i maps to roughly i times this value, shifted by the
        /// zero peak offset.
        /// </summary>
        double EnergyPerChannelKeV { get; }
        int NumChannels { get; }
        /// <summary>
        /// Channel offset of the zero peak; a non-zero value shifts every channel's energy, so it
        /// must be applied before reading energies from Points.
        /// </summary>
        int ZeroPeakChannelOffset { get; }
        /// <summary>
        /// Null when the offset is known only as a channel count.
        /// </summary>
        double? ZeroPeakEnergyOffsetKeV { get; }
        /// <summary>
        /// Live and real time are null when the source did not record them.
        /// </summary>
        double? LiveTime { get; }
        double? RealTime { get; }
        double? MnFWHMKv { get; }
    }

    /// <summary>
    /// An interface for the raw X-ray for a specific pixel.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public interface ISpectrumForClassification<T> : ISpectrumBase
    {
        /// <summary>
        /// This must be a member, so that we can treat the spectrum as a value tyype your code 
        /// must ensure that this reference is never null (i.e. always return an array).  It can never be set.
        /// </summary>
        T[] Points { get; }
    }
}
