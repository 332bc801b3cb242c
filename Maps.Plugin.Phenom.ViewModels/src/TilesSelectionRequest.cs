/*
 * Enumerates three tile-selection request stages: start, refresh and finish.
 */
namespace Maps.Plugin.Phenom.ViewModels
{
    public enum TilesSelectionRequest
    {
        StartTilesSelection,
        RefreshTileSelection,
        FinishTileSelection
    }
}
