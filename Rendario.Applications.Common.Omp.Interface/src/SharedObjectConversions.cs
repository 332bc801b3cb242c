using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface.Types;
using Rendario.SharedObjects;

namespace Rendario.Applications.Common.Omp.Interface
{
    /// <summary>
    /// Conversions between shared acquisition settings and the microscope model.
    /// </summary>
    public static class SharedObjectConversions
    {
        public static FixedReadoutArea ToRendarioSharedObjectFixedReadoutArea(this CameraReadoutArea area) =>
            (FixedReadoutArea)Enum.Parse(typeof(FixedReadoutArea), area.ToString());

        public static CameraReadoutArea ToCameraReadoutArea(this FixedReadoutArea area) =>
            (CameraReadoutArea)Enum.Parse(typeof(CameraReadoutArea), area.ToString());

        /// <summary>
        /// The shuttering mode the settings name, when the detector supports it; else the current one.
        /// </summary>
        public static ShutteringMode OverwriteShutteringMode(this Acquisition acquisition, ShutteringMode current, IEnumerable<ShutteringMode> supported)
        {
            if (acquisition?.Camera?.ShutteringMode != null
                && Enum.TryParse(acquisition.Camera.ShutteringMode, out ShutteringMode requested)
                && supported.Contains(requested))
            {
                return requested;
            }
            return current;
        }
    }
}
