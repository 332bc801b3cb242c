/*
 * Maps each inference request kind to its URL path, kept in the member's Description attribute;
 * for example, AvailableModels maps to "/api/v1/models".
 */
using System.ComponentModel;
using MLWS.Models;

namespace MLWS.Interfaces
{
    /// <summary>
    /// Inference endpoints of the ML web server; the Description is the path (see EnumExtensions.Endpoint).
    /// </summary>
    public enum ApiEnum
    {
        [Description("/api/v1/models")] AvailableModels,
        [Description("/api/v1/devices")] AvailableDevices,
        [Description("/api/v1/promoted-devices")] AvailablePromotedDevices,
        [Description("/api/v1/logs")] Logs,
        /// <summary>
        /// From here on, the path is "/api/v1/" joined to an Api constant. Attribute arguments must
        /// be compile-time constants, so those Api members are const strings and the join happens
        /// at compile time.
        /// </summary>
        [Description("/api/v1/" + Api.AutoTemDeviceLine)] AutoTemDeviceLine,
        [Description("/api/v1/" + Api.LamellaPose)] LamellaPose,
        [Description("/api/v1/" + Api.HalfMoonLamellaPose)] HalfMoonLamellaPose,
        [Description("/api/v1/" + Api.ThinWindowLine)] ThinWindowLine,
        [Description("/api/v1/" + Api.HalfMoonThinWindowLine)] HalfMoonThinWindowLine,
        [Description("/api/v1/" + Api.DeviceLineRoi)] DeviceLineRoi,
        [Description("/api/v1/" + Api.Metrocal)] Metrocal,
        [Description("/api/v1/" + Api.GenericDevice)] GenericDevice,
        [Description("/api/v1/" + Api.GenericDeviceAnchors)] GenericDeviceAnchors,
        [Description("/api/v1/" + Api.AZA)] AZA,
        [Description("/api/v1/" + Api.Planar3DNandThinWindow)] Planar3DNandThinWindow,
        /// <summary>
        /// AAL takes its path from Api.Planar3DNandAAL, so the member name and the path segment
        /// differ.
        /// </summary>
        [Description("/api/v1/" + Api.Planar3DNandAAL)] AAL,
        [Description("/api/v1/" + Api.HalfMoonFingerPose)] HalfMoonFingerPose,
        [Description("/api/v1/" + Api.FiducialE177)] FiducialE177
    }
}
