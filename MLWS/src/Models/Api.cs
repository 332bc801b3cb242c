/*
 * Collects string identifiers as constants, and because they are const, their values are copied
 * into any assembly that references them, so changing one means rebuilding those assemblies.
 */
namespace MLWS.Models
{
    public class Api
    {
        public const string LamellaPose = "lamella-pose";
        public const string HalfMoonLamellaPose = "half-moon-lamella-pose";
        public const string DeviceLineRoi = "deviceline-roi";
        public const string Metrocal = "Metrocal";
        public const string ThinWindowLine = "thin-window-line";
        public const string HalfMoonThinWindowLine = "half-moon-thin-window-line";
        public const string GenericDevice = "GenericDevice";
        public const string GenericDeviceAnchors = "GenericDeviceAnchors";
        public const string AZA = "aza";
        public const string AZA_Si130 = "aza-si130";
        /// <summary>
        /// This value uses an underscore where aza-si130 uses a hyphen, so it must be matched
        /// exactly as written.
        /// </summary>
        public const string AZA_Si120 = "aza_si120";
        public const string Planar3DNandThinWindow = "planar-3DNand-thin-window";
        public const string Planar3DNandAAL = "aal";
        public const string HalfMoonFingerPose = "HalfMoonFingerPose";
        public const string FiducialE177 = "fiducial-e177";
        public const string AutoTemDeviceLine = "AutoTEMDeviceLine";
    }
}
