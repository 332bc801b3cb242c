/*
 * Holds the distinct system configurations used by element reference spectra and returns them
 * sorted. It also gives the distinct SEM models, detector types and beam voltages taken from that
 * list. The list is read once at construction, so this instance does not see later database
 * changes.
 */
using System.Collections.Generic;
using System.Linq;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;


namespace Rendario.Meltetra.Business
{
    public class SystemConfigurationBusiness : ISemConfigurationService
    {
        private readonly List<SystemConfiguration> _systemConfigurations;
        public SystemConfigurationBusiness(IMineralReferenceDbContextFactory dbContextFactory)
        {
            //Get the existing configs from the DB when this class gets constructed
            using (var context = dbContextFactory.Connect())
            {                
                // The context is disposed straight after reading; the list has already been
                // materialised, so nothing depends on the context afterwards.
                _systemConfigurations = Initialise(context);
            }            
        }

        internal SystemConfigurationBusiness(IMeltetraDbContext context)
        {
            _systemConfigurations = Initialise(context);            
        }

        /// <summary>
        /// Initialise the system configuration for the business.
        /// </summary>
        private List<SystemConfiguration> Initialise(IMeltetraDbContext context)
        {
            // ToList runs the query before Distinct, so duplicates are removed in memory using
            // SystemConfiguration's own equality.
            return context.ElementReferenceSpectra.Select(x => x.SystemConfig).ToList().Distinct().ToList();
        }

        public List<SystemConfiguration> GetAll()
        {
            // Sorted by SEM model and then detector model, both ignoring case, and then by beam
            // voltage; a new list is built on each call.
            return _systemConfigurations
                .OrderBy(x => x.SEMModel, System.StringComparer.InvariantCultureIgnoreCase)
                .ThenBy(x => x.XRayDetectorModel, System.StringComparer.InvariantCultureIgnoreCase)
                .ThenBy(x => x.BeamVoltageKeV)
                .ToList();
        }

        public List<string> GetDistinctSEMModels()
        {
            // Names that differ only in case, such as 'abc' and 'ABC', collapse to one entry.
            return GetAll().Select(x => x.SEMModel).Distinct(System.StringComparer.InvariantCultureIgnoreCase).ToList();
        }

        public List<string> GetDistinctDetectorTypes()
        {
            return GetAll().Select(x => x.XRayDetectorModel).Distinct(System.StringComparer.InvariantCultureIgnoreCase).ToList();
        }

        public List<double> GetDistinctBeamVoltageKeV()
        {
            // Voltages are compared exactly, so 20 and 20.0001 are both kept.
            return GetAll().Select(x => x.BeamVoltageKeV).Distinct().ToList();
        }

        public IEnumerable<ISemConfiguration> SupportedConfigurations()
        {
            return GetAll();
        }
    }
}
