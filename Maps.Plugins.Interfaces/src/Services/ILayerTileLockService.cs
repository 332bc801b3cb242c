using System;

namespace Maps.Plugins.Interfaces.Services
{
    /// <summary>
    /// Read-only service to retrieve locks for specific tiles
    /// </summary>
    public interface ILayerTileLockService
    {
        /// <summary>
        /// Get the lock for a specific Layer Tile. An open lock can be obtained by querying its IsLocked property, or by
        /// subscribing to the IsLockedChanged event. To obtain/lock/use the given tile, call the Lock() method.
        /// </summary>
        /// <param name="layerId">Layer ID of the layer to query the tile lock on</param>
        /// <param name="tileXY">The x/y coordinates of the tile</param>
        ILock this[Guid layerId, System.Drawing.Point tileXY] { get; }
    }
}
