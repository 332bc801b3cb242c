/*
 * Size figures for one kind of EDS data: the average per tile, the amount already acquired, and
 * the projected total.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IDataSizeEstimate
    {
        long AverageDataSizeForTile { get; set; }
        
        long AcquiredDataSize { get; set; }
        
        long CompleteSizeEstimate { get; set; }
    }
}
