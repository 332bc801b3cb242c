using System.Runtime.Serialization;

namespace BrukerService.Interface.Types
{
    /// <summary>
    /// A spectrum as the detector service returns it: channel counts with the energy calibration
    /// (abs + lin * channel) and the peak width calibration; ChannelOffset is the zero-energy channel.
    /// </summary>
    [DataContract]
    public class XRaySpectrum
    {
        [DataMember] public double CalibrationAbs { get; set; }
        [DataMember] public double CalibrationLin { get; set; }
        [DataMember] public double SigmaAbs { get; set; }
        [DataMember] public double SigmaLin { get; set; }
        [DataMember] public int RealTime { get; set; }
        [DataMember] public int LifeTime { get; set; }
        [DataMember] public int[] ChannelData { get; set; }
        [DataMember] public int ChannelOffset { get; set; }

        /// <summary>Energy width of one channel (keV).</summary>
        public double ChannelEnergyKeV => CalibrationLin;

        /// <summary>
        /// Peak width (FWHM, keV) at Mn K-alpha (5.8988 keV) from the width calibration
        /// sigma^2 = SigmaAbs + SigmaLin * E.
        /// </summary>
        public double MnFWHMKeV => 2.3548 * System.Math.Sqrt(SigmaAbs + SigmaLin * 5.8988);
    }

    /// <summary>A beam position in scan pixels.</summary>
    [DataContract]
    public class XRayCoordinate
    {
        [DataMember] public int X { get; set; }
        [DataMember] public int Y { get; set; }
    }

    /// <summary>Image data of the detector service's own image acquisition.</summary>
    [DataContract]
    public class ImageStream
    {
        [DataMember] public byte[] Data { get; set; }
    }

    [DataContract]
    public class ImageInfo
    {
        [DataMember] public int Width { get; set; }
        [DataMember] public int Height { get; set; }
    }
}
