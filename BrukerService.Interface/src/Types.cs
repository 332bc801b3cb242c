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
