using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database
{
    /// <summary>
    /// Two lookups against the reference data. Both take the context as an argument, so the caller
    /// owns its lifetime and disposal.
    /// </summary>
    public interface INearbyMineralFinderService
    {
        /// <summary>
        /// Returns list of mineral and spectra records that match the supplied configuration
        /// </summary>
        ISpectraForConfiguration LoadMineralsForConfiguration(IMeltetraDbContext context, ISemConfiguration configuration);

        /// <summary>
        /// Given a mineral and a configuration return the mineral and its associated reference spectra that is
        /// the closest in terms of chemical composition distance to the supplied mineral
        ///
        /// The return is either the supplied mineral or a mineral from the database
        /// </summary>
        ReferenceMineralAndSpectrum FindClosestMineralTo(IMeltetraDbContext context, Mineral mineral,
            ISemConfiguration configuration, out double mineralChemistryError);
    }
}
