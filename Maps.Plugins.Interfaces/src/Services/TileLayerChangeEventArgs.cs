/*
 * Adds the name of the changed property to a tile layer event, while the TileLayerEventArgs base
 * keeps the layer itself.
 */
using Rendario.Applications.Perseus.Base.Types;

namespace Maps.Plugins.Interfaces.Services
{
    public class TileLayerChangeEventArgs : TileLayerEventArgs
    {
       
        public TileLayerChangeEventArgs(ITileLayer tileLayer, string propertyName) : base(tileLayer)
        {
            PropertyName = propertyName;
        }        
        
        public string PropertyName { get; private set; }
    }
}
