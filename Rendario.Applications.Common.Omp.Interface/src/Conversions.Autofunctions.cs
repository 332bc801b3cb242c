/*
 * Builds a shared-objects Acquisition from an autofunction's TEM acquisition settings. It copies
 * the camera name and exposure time, uses the single binning value for both axes, and attaches an
 * empty camera-specific input dictionary.
 */
using Rendario.Applications.Functions.Autofunctions;
using Rendario.SharedObjects;

namespace Rendario.Applications.Common
{
    public static partial class Conversions
    {
        /// <summary>
        /// The shared-objects acquisition for TEM acquisition settings of an autofunction.
        /// </summary>
        public static Acquisition ToSharedObjectsAcquisition(TemAcquisitionSettings settings)
        {
            var acquisition = new Acquisition();
            acquisition.Camera.Name = settings.Camera;
            // A binning of 2 becomes Point(2, 2).
            acquisition.Camera.Binning = new System.Drawing.Point(settings.Binning, settings.Binning);
            acquisition.Camera.ExposureTime = settings.ExposureTime;
            acquisition.Camera.CameraSpecificInput = new System.Collections.Generic.Dictionary<string, object>();
            return acquisition;
        }
    }
}
