using System.Runtime.Serialization;

namespace Rendario.Applications.Common.Services
{
    /// <summary>
    /// A microscope preset as the tomography application stores it (one dictionary of presets per
    /// instrument mode, by preset name): optics of a TEM or EFTEM acquisition. Distances in metres.
    /// </summary>
    [DataContract(Namespace = Namespace)]
    [KnownType(typeof(StemMicroscopeSettings))]
    public class MicroscopeSettings
    {
        public const string Namespace = "Applications.Tomography.MicroscopeSettings";

        [DataMember]
        public string DisplayName { get; set; }

        [DataMember]
        public string CameraName { get; set; }

        [DataMember]
        public string MagnificationMode { get; set; }

        [DataMember]
        public double? Magnification { get; set; }

        [DataMember]
        public double? IlluminatedArea { get; set; }

        [DataMember]
        public double? ImageShiftX { get; set; }

        [DataMember]
        public double? ImageShiftY { get; set; }
    }

    /// <summary>
    /// A STEM preset: the scan field of view, camera length and scan rotation (radians).
    /// </summary>
    [DataContract(Namespace = Namespace)]
    public class StemMicroscopeSettings : MicroscopeSettings
    {
        [DataMember]
        public double? ScanFieldOfView { get; set; }

        [DataMember]
        public double? CameraLength { get; set; }

        [DataMember]
        public double? ScanRotation { get; set; }
    }
}
