/*
 * Event data for an acquisition ended by an error: userdata, acquisition type and reason. Reason
 * is null after a failed Start.
 */
using System;

namespace Maps.Plugin.Velox.Manager.External
{
    public class TerminatedEventArgs : EventArgs
    {
        public object Userdata { get; set; }

        public ExternalControlLib.AcquisitionType AcquisitionType { get; set; }

        public string Reason { get; set; }
    }
}
