/*
 * Reports one rotation delta as an AngleValue, fixed at construction and read-only afterwards.
 */
using Maps.Plugins.DataTypes;
using System;

namespace Maps.Plugins.Interfaces
{
    public class RotatedEventArgs : EventArgs
    {
        public AngleValue RDelta { get; }

        public RotatedEventArgs(AngleValue rDelta)
        {
            RDelta = rDelta;
        }
    }
}
