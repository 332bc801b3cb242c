/*
 * A single event carrying TileSetStitchedCompletionEventArgs for stitched tile sets.
 */
using System;

namespace Maps.Plugins.Interfaces.Services;

public interface IStitchingNotificationService
{
    event EventHandler<TileSetStitchedCompletionEventArgs> OnTileSetStitched;
}
