/*
 * Holds a viewer rotation angle that handlers may replace or set to null.
 */
using System;

namespace Maps.Plugins.Interfaces
{
    public class PreviewViewerRotationEventArgs : EventArgs
    {
        public float? Angle { get; set; }

        public PreviewViewerRotationEventArgs(float angle)
        {
            Angle = angle;
        }
    }
}
