/*
 * Builds meltetra database accessors from two injected factories, one for reference database
 * contexts and one for reference data loaders, and hands those same two factory instances back on
 * request. It keeps no other state, so accessors from separate Create calls share only these
 * factories.
 */
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;

using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MeltetraDatabaseAccessorFactory : IMeltetraDatabaseAccessorFactory
    {
        private readonly IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory;
        private readonly IMineralReferenceDbContextFactory mineralReferenceDbContextFactory;

        public MeltetraDatabaseAccessorFactory(IMineralReferenceDataLoaderFactory mineralReferenceDataLoaderFactory, IMineralReferenceDbContextFactory mineralReferenceDbContextFactory)
        {
            this.mineralReferenceDataLoaderFactory = mineralReferenceDataLoaderFactory;
            this.mineralReferenceDbContextFactory = mineralReferenceDbContextFactory;
        }

        /// <summary>
        /// Each call makes a fresh accessor; MeltetraDatabaseService calls it again whenever the
        /// reference database changes.
        /// </summary>
        public IMeltetraDatabaseAccessor Create()
        {
            // The accessor constructor takes the context factory first and the loader factory
            // second, the reverse of this class's constructor order.
            return new MeltetraDatabaseAccessor(this.mineralReferenceDbContextFactory, this.mineralReferenceDataLoaderFactory);
        }

        /// <summary>
        /// Returns the instance given to the constructor, the same one every accessor from Create
        /// receives.
        /// </summary>
        public IMineralReferenceDbContextFactory GetMineralReferenceDbContextFactory()
        {
            return mineralReferenceDbContextFactory;
        }
        public IMineralReferenceDataLoaderFactory GetmineralReferenceDataLoaderFactory()
        {
            return mineralReferenceDataLoaderFactory;
        }
    }
}
