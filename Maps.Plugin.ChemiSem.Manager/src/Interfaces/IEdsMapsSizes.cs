/*
 * Sizes per EDS map kind, plus a read-only SizeOfAllMaps figure.
 */
namespace Maps.Plugin.ChemiSem.Manager.Interfaces
{
    public interface IEdsMapsSizes
    {
        long Quant { get; set; }
        
        long Count { get; set; }
        
        long Phase { get; set; }
        
        long SizeOfAllMaps { get; }
    }
}
