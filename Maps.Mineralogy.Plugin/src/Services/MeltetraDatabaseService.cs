/*
 * Keeps one current accessor to the mineral reference database and routes every query through it,
 * replacing the accessor when the sync service reports a changed database file.
 * TakeMELTETRASnapShot copies the reference file to a snapshot file beside it and switches to an
 * accessor from the second factory; from then on, database changes no longer replace the accessor.
 * A lock guards the accessor swap and the file copy, and MeltetraDatabaseUpdated tells listeners
 * that an update pass ran. The spectrum and recipe queries open a context, run inside it and
 * dispose it before returning.
 */
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MineralReferenceData;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Services.Interfaces;
using SelveLixModel.RecipeHelpers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Maps.Mineralogy.Plugin.Services
{
    public class MeltetraDatabaseService : IMeltetraDatabaseService, IDisposable
    {
        /// <summary>
        /// The snapshot file uses this name and sits in the same folder as the reference database
        /// file.
        /// </summary>
        public const string MeltetraSnapShotDBName = "MineralReferenceStandardSnapShot.db";

        /// <summary>
        /// Recomputed on each read from DataLocation's reference database path.
        /// </summary>
        public string MeltetraSnapShotDBFullPath
        {
            get
            {
                return this.GetMELTETRASnapShotFullPath();
            }
        }

        public event EventHandler MeltetraDatabaseUpdated;

        /// <summary>
        /// Guards currentDatabaseAccessor and usingSnapShot during swaps, and the reference file
        /// while it is copied for a snapshot.
        /// </summary>
        private readonly object MineralReferenceStandardDbFileLock = new object();
        private readonly IMineralogyLoggingService mineralogyLoggingService;
        private readonly IMeltetraDatabaseAccessorFactory meltetraDatabaseAccessorFactory;
        private readonly IMeltetraDatabaseAccessorFactory meltetraSnapShotDatabaseAccessorFactory;
        private readonly IMeltetraDatabaseSyncService meltetraDatabaseSyncService;

        private IMeltetraDatabaseAccessor currentDatabaseAccessor;
        /// <summary>
        /// Once true, UpdateDatabaseAccessor stops replacing the snapshot accessor; nothing in this
        /// class sets it back to false.
        /// </summary>
        private bool usingSnapShot;

        public MeltetraDatabaseService(
            bool shouldInitialize,
            IMineralogyLoggingService mineralogyLoggingService,
            IMeltetraDatabaseAccessorFactory meltetraDatabaseAccessorFactory,
            IMeltetraDatabaseAccessorFactory meltetraSnapShotDatabaseAccessorFactory,
            IMeltetraDatabaseSyncService meltetraDatabaseSyncService)
        {
            this.mineralogyLoggingService = mineralogyLoggingService;
            this.meltetraDatabaseAccessorFactory = meltetraDatabaseAccessorFactory;
            this.meltetraSnapShotDatabaseAccessorFactory = meltetraSnapShotDatabaseAccessorFactory;
            this.meltetraDatabaseSyncService = meltetraDatabaseSyncService;

            this.usingSnapShot = false; //until take snap shot is called
            
            // With shouldInitialize false, no accessor is made and DbChanged is not subscribed, so
            // currentDatabaseAccessor stays null until TakeMELTETRASnapShot sets it.
            if (!shouldInitialize) { return; }

            this.UpdateDatabaseAccessor();
            this.meltetraDatabaseSyncService.DbChanged += this.MeltetraDbAccessService_DbChanged;
        }

        private string GetMELTETRASnapShotFullPath()
        {
            // For a reference database at C:\Data\Ref.db the result is
            // C:\Data\MineralReferenceStandardSnapShot.db.
            var dataLocationPath = System.IO.Directory.GetParent(DataLocation.GetReferenceDbFilePath()).FullName;
            return Path.Combine(dataLocationPath, MeltetraDatabaseService.MeltetraSnapShotDBName);
        }


        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Unsubscribes whether or not disposing is true; the class holds nothing else to release.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            this.meltetraDatabaseSyncService.DbChanged -= this.MeltetraDbAccessService_DbChanged;
        }

        private void MeltetraDbAccessService_DbChanged(object sender, EventArgs e)
        {
            this.UpdateDatabaseAccessor();
        }

        private void UpdateDatabaseAccessor()
        {
            this.mineralogyLoggingService.Info("Updating meltetra database accessor...");

            lock (MineralReferenceStandardDbFileLock)
            {
                // In snapshot mode the accessor is kept, but MeltetraDatabaseUpdated below still
                // fires.
                if (!usingSnapShot)
                {
                    this.currentDatabaseAccessor = this.meltetraDatabaseAccessorFactory.Create();
                }
            }

            // Raised after the lock is released, so handlers run without holding it.
            MeltetraDatabaseUpdated?.Invoke(this, EventArgs.Empty);
            this.mineralogyLoggingService.Info("meltetra database accessor updated");
        }

        /// <summary>
        /// This getter and the next three read currentDatabaseAccessor without the lock and forward
        /// to whichever accessor is current at the time of the call.
        /// </summary>
        public IRecipeValidator GetRecipeValidator()
        {
            return this.currentDatabaseAccessor.GetRecipeValidator();
        }

        public IXRayDbContext GetMeltetraDatabaseContext()
        {
            return currentDatabaseAccessor.GetDbContext();
        }

        public List<SystemConfiguration> GetAllSystemConfigurations()
        {
            return this.currentDatabaseAccessor.GetAllSystemConfigurations();
        }

        public bool IsRecipeLongCount(string recipeName)
        {
            // A null or empty name returns false without touching the accessor.
            if (string.IsNullOrEmpty(recipeName)) return false;

            return this.currentDatabaseAccessor.IsRecipeLongCount(recipeName);
        }

        public void TakeMELTETRASnapShot()
        {
            this.mineralogyLoggingService
                .Info($"Making meltetra database snapshot...");

            lock (MineralReferenceStandardDbFileLock)
            {
                // Cleared before the copy; if the copy or Create throws, the field stays null and
                // usingSnapShot stays false.
                this.currentDatabaseAccessor = null;

                //Get File path
                string mapMELTETRADbFilePath = this.MeltetraSnapShotDBFullPath;

                //Copy File, through streams that share the handle the database locking may hold on the snapshot
                using (var reference = new FileStream(DataLocation.GetReferenceDbFilePath(), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var snapShot = new FileStream(mapMELTETRADbFilePath, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                {
                    // FileMode.Create truncates any earlier snapshot, so each call replaces the
                    // previous one with a full copy.
                    reference.CopyTo(snapShot);
                }

                //Override Data Source to the new SnapShot
                this.currentDatabaseAccessor = this.meltetraSnapShotDatabaseAccessorFactory.Create();

                // Set last, so the flag becomes true only once the snapshot accessor is in place.
                this.usingSnapShot = true;
            }

            this.mineralogyLoggingService
                .Info("Setting database snapshot as MELTETRA Datasource...");
        }

        public Dictionary<int, ISpectrumForClassification<long>> GetSemConfigurationElementReferenceSpectra(ISemConfiguration configuration)
        {
            using (var meltetraDbContext = GetMeltetraDatabaseContext())
            {
                // AsEnumerable moves the IsIdenticalTo filter into memory after all spectra are
                // read; ToDictionary materializes the result before disposal, and it throws if two
                // matching spectra share an atomic number.
                return meltetraDbContext
                    .ElementReferenceSpectra
                    .AsEnumerable()
                    .Where(ers => configuration.IsIdenticalTo(ers.SystemConfig))
                    .ToDictionary(ers => ers.AtomicNumber, ers => (ISpectrumForClassification<long>)ers.SpectrumForClassification);
            }
        }

        public IMineralReferenceData GetMineralReferenceData(ISemConfiguration configuration, string recipeName)
        {
            using (var meltetraDbContext = GetMeltetraDatabaseContext())
            {
                // A missing recipe name gives null rather than an exception.
                var recipe = meltetraDbContext.RecipesList.FirstOrDefault(r => r.Name == recipeName);
                if (recipe == null) return null;

                var id = recipe.Id;
                // The loader receives the still-open context, so it has to finish reading before
                // the using block disposes it.
                return currentDatabaseAccessor.GetDataLoaderFromMineralReferenceDatabase()
                    .LoadRecipeAndComputeVariations(meltetraDbContext, id, configuration);
            }
        }

        public RecipeData GetRecipeData(string recipeName)
        {
            using (var meltetraDbContext = GetMeltetraDatabaseContext())
            {
                var recipe = meltetraDbContext.RecipesList.FirstOrDefault(r => r.Name == recipeName);

                var ruleSets = recipe.RuleSets.Select(rs => new NanominMineralRuleSet(rs)).Cast<IRuleSet>().ToList();

                return new RecipeData(recipe, ruleSets);
            }
        }

        /// <summary>
        /// Without an argument, only spectra whose system configuration names the default detector
        /// model are returned; ToArray materializes them before the context is disposed.
        /// </summary>
        public ElementReferenceSpectrum[] GetXRayDetectorModelElementReferenceSpectra(string DetectorModel = "XFlash 6 Series")
        {
            using (var meltetraDbContext = GetMeltetraDatabaseContext())
            {
                return meltetraDbContext
                    .ElementReferenceSpectra
                    .Where(x => x.SystemConfig.XRayDetectorModel == DetectorModel)
                    .ToArray();
            }
        }

    }
}
