/*
 * Holds validation errors per tile set, built after Initialize, and raises TileLayersErrorsChanged
 * when they change.
 */
using System;
using System.Collections.Generic;

namespace Maps.Plugins.Interfaces
{
    public interface ITileLayerValidationManager
    {
        /// <summary>
        /// Keyed by tile set Guid; each entry lists that tile set's validation errors.
        /// </summary>
        Dictionary<Guid, List<IValidationError>> ErrorsByTilesets { get; }

        void Initialize();

        /// <summary>
        /// Raised when ErrorsByTilesets has changed.
        /// </summary>
        event EventHandler TileLayersErrorsChanged;
    }
}
