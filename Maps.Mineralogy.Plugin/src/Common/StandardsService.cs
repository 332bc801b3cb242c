/*
 * Thin service over the standard locations file handler. Every lookup reloads from the file, with
 * nothing cached. Saving forwards only non-null, non-empty sets and then raises
 * StandardLocationsSaved.
 */
using Maps.Mineralogy.Plugin.Common.Interfaces;
using System;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Common
{
    public class StandardsService : IStandardsService
    {        
        private readonly IStandardLocationFileHandler standardLocationFileHandler;

        public event EventHandler StandardLocationsSaved;

        public StandardsService(IStandardLocationFileHandler standardLocationFileHandler)
        {          
            this.standardLocationFileHandler = standardLocationFileHandler;
        }

        /// <summary>
        /// Returns null when nothing is stored or no name matches. The name comparison is ordinal
        /// and case-sensitive, and with duplicate names the first stored entry wins.
        /// </summary>
        public StandardLocation GetStandardLocationByName(string standardName)
        {          
            var usedStandards = GetStandardLocations();
            if (usedStandards == null)
                return null;
            if (usedStandards.Locations.Count == 0)
                return null;

            return usedStandards.Locations.FirstOrDefault(s => s.StandardName == standardName);
        }

        public StandardLocations GetStandardLocations()
        {
            return standardLocationFileHandler.LoadStandardLocations();
        }

        public void SaveStandardLocations(StandardLocations standardLocations)
        {
            if (standardLocations == null)
            {
                return;
            }
            if (standardLocations.Locations.Count == 0)
            {
                return;
            }
            standardLocationFileHandler.SaveStandardLocations(standardLocations);

            // Raised only after the handler's save returns; if the save throws, no event is
            // raised.
            StandardLocationsSaved?.Invoke(this, EventArgs.Empty);
        }
    }
}
