/*
 * Event data for acquisition progress: the caller's userdata, the acquisition type and the
 * progress fraction reported by Velox.
 */
using System;

namespace Maps.Plugin.Velox.Manager.External
{
    public class UpdateEventArgs : EventArgs
    {
        public object Userdata { get; set; }

        public ExternalControlLib.AcquisitionType AcquisitionType { get; set; }

        public double ProgressFraction { get; set; }
    }
}
