/*
 * Carries the same five drag deltas as LayerDraggedEventArgs, but with public setters, so a
 * handler can replace them. Each setter records a real change in Changed, so the raiser can tell
 * whether any value was altered.
 */
using Maps.Plugins.DataTypes;
using System;

namespace Maps.Plugins.Interfaces
{
    public class PreviewLayerDraggingEventArgs : EventArgs
    {
        private LengthValue xDelta;
        private LengthValue yDelta;
        private AngleValue rDelta;
        private LengthValue wDelta;
        private LengthValue hDelta;

        public PreviewLayerDraggingEventArgs(LengthValue xDelta, LengthValue yDelta, AngleValue rDelta, LengthValue wDelta, LengthValue hDelta)
        {
            XDelta = xDelta;
            YDelta = yDelta;
            RDelta = rDelta;
            WDelta = wDelta;
            HDelta = hDelta;
            // The constructor assigns through the setters, which set Changed for any nonzero delta
            // because the fields start at zero; resetting it here makes a fresh instance report no
            // change.
            Changed = false;
        }

        public LengthValue XDelta
        {
            get
            {
                return xDelta;
            }
            set
            {
                // Only the meters are compared, so assigning an equal value leaves Changed alone;
                // NaN never equals itself, so assigning NaN always counts as a change.
                if (xDelta.Meters != value.Meters)
                {
                    xDelta = value;
                    Changed = true;
                }
            }
        }

        public LengthValue YDelta
        {
            get
            {
                return yDelta;
            }
            set
            {
                if (yDelta.Meters != value.Meters)
                {
                    yDelta = value;
                    Changed = true;
                }
            }
        }

        public AngleValue RDelta
        {
            get
            {
                return rDelta;
            }
            set
            {
                // Same rule for the angle, compared in radians.
                if (rDelta.Radians != value.Radians)
                {
                    rDelta = value;
                    Changed = true;
                }
            }
        }

        public LengthValue WDelta
        {
            get
            {
                return wDelta;
            }
            set
            {
                if (wDelta.Meters != value.Meters)
                {
                    wDelta = value;
                    Changed = true;
                }
            }
        }

        public LengthValue HDelta
        {
            get
            {
                return hDelta;
            }
            set
            {
                if (hDelta.Meters != value.Meters)
                {
                    hDelta = value;
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// The public setter lets any holder set or clear the flag directly, apart from the delta
        /// setters.
        /// </summary>
        public bool Changed { get; set; }
    }
}
