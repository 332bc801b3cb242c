/*
 * Adds a Handled flag to the drag deltas. The flag starts false and can only be turned on, through
 * SetHandled; nothing here resets it.
 */
using Maps.Plugins.DataTypes;

namespace Maps.Plugins.Interfaces
{
    public class LayerDraggingEventArgs : LayerDraggedEventArgs
    {
        public bool Handled { get; private set; }

        public LayerDraggingEventArgs(LengthValue xDelta, LengthValue yDelta, AngleValue rDelta, LengthValue wDelta, LengthValue hDelta) : base(xDelta, yDelta, rDelta, wDelta, hDelta)
        {
            Handled = false;
        }

        public void SetHandled()
        {
            Handled = true;
        }
    }
}
