/*
 * Event data for a finished acquisition: the caller's userdata and the acquisition type.
 */
using System;

namespace Maps.Plugin.Velox.Manager.External
{
    public class FinishedEventArgs : EventArgs
    {
        public object Userdata { get; set; }

        public ExternalControlLib.AcquisitionType AcquisitionType { get; set; }
    }
}
