/*
 * Caches element reference spectra keyed by atomic number, one set per system configuration, and
 * loads a set from the database context on its first request. Cache lookups use the dictionary's
 * default equality on configuration keys, not the IsIdenticalTo check used when filtering rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database
{
    public class ElementSpectraService : IElementSpectraService
    {
        [Obsolete]
        public void ClearCache()
        {
            lock (_cachedSpectra)
            {
                _cachedSpectra.Clear();
            }
        }

        public IDictionary<int, ISpectrumForClassification<Int64>> ReferencesForSystemConfig(IMeltetraDbContext dbContext, ISemConfiguration config)
        {
            lock (_cachedSpectra)
            {
                if (_cachedSpectra.TryGetValue(config, out var spectra))
                {
                    return spectra;
                }
            }

            // The load runs outside the lock, so two threads that miss for the same configuration
            // may both load; Remove before Add lets the later result replace the earlier one
            // instead of Add throwing on a duplicate key.
            var loadFromDatabase = LoadElementSpectraFromDatabase(dbContext, config);
            lock (_cachedSpectra)
            {
                _cachedSpectra.Remove(config);
                _cachedSpectra.Add(config, loadFromDatabase);
            }
            return loadFromDatabase;
        }

        private static Dictionary<int, ISpectrumForClassification<Int64>> LoadElementSpectraFromDatabase(IMeltetraDbContext dbContext, ISemConfiguration config)
        {
            var spectraByAtomicNumber = new Dictionary<int, ISpectrumForClassification<long>>();
            // The whole table is read into memory and filtered there; only the first spectrum per
            // atomic number is kept and later duplicates are ignored.
            foreach (var e in dbContext.ElementReferenceSpectra.ToList())
            {
                if (e.SystemConfig.IsIdenticalTo(config) && !spectraByAtomicNumber.ContainsKey(e.AtomicNumber))
                {
                    spectraByAtomicNumber.Add(e.AtomicNumber, e.SpectrumForClassification);
                }
            }
            return spectraByAtomicNumber;
        }

        /// <summary>
        /// Also serves as the lock object guarding every cache access.
        /// </summary>
        private readonly Dictionary<ISemConfiguration, IDictionary<int, ISpectrumForClassification<long>>> _cachedSpectra = new Dictionary<ISemConfiguration, IDictionary<int, ISpectrumForClassification<long>>>();
    }
}
