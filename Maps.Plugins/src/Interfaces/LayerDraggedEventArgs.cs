/*
 * Adds a rotation delta and two more length deltas, W and H, to the X and Y deltas of
 * LocationChangedEventArgs, all fixed at construction.
 */
using Maps.Plugins.DataTypes;

namespace Maps.Plugins.Interfaces
{
    public class LayerDraggedEventArgs : LocationChangedEventArgs
    {
        public AngleValue RDelta { get; }

        public LengthValue WDelta { get; }
        public LengthValue HDelta { get; }

        public LayerDraggedEventArgs(LengthValue xDelta, LengthValue yDelta, AngleValue rDelta, LengthValue wDelta, LengthValue hDelta) : base(xDelta, yDelta)
        {
            RDelta = rDelta;
            WDelta = wDelta;
            HDelta = hDelta;
        }
    }
}
