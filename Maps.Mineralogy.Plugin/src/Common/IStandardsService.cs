/*
 * Declares loading, lookup by material name and saving of standard locations, with an event raised
 * after a save.
 */
using System;

namespace Maps.Mineralogy.Plugin.Common
{
    public interface IStandardsService
    {
        StandardLocations GetStandardLocations();
        StandardLocation GetStandardLocationByName(string materialName);
        void SaveStandardLocations(StandardLocations standardLocations);
        event EventHandler StandardLocationsSaved;
    }
}
