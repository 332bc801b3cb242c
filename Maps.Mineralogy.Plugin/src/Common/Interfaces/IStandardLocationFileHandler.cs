/*
 * Declares saving and loading the standard locations as a whole.
 */
namespace Maps.Mineralogy.Plugin.Common.Interfaces
{
    public interface IStandardLocationFileHandler
    {
        void SaveStandardLocations(StandardLocations locations);
        StandardLocations LoadStandardLocations();
    }
}
