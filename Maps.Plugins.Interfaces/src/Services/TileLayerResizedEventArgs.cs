/*
 * Tile layer event for a resize: the base keeps the layer, and this class keeps the old column and
 * row counts as unsigned values plus the Left and Up flags, all fixed at construction.
 */
namespace Maps.Plugins.Interfaces.Services
{
    public class TileLayerResizedEventArgs : TileLayerEventArgs
    {        
        public TileLayerResizedEventArgs(ITileLayer tileLayer, bool left, bool up, uint oldColumns, uint oldRows) : base(tileLayer)
        {
            Left = left;
            Up = up;
            OldColumns = oldColumns;
            OldRows = oldRows;
        }
                

        public bool Left { get; private set; }

        public bool Up { get; private set; }

        public uint OldColumns { get; private set; }

        public uint OldRows { get; private set; }
    }
}
