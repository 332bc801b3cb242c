/*
 * Opens the database through a context factory, migrates it, and then keeps one change-tracked
 * context for the whole lifetime of the instance. Each business object is created lazily the first
 * time its property is read, and all of them share that context. SaveChanges first validates every
 * mineral and recipe and writes only when none of them reports errors. Entity Framework validation
 * failures are turned into a MeltetraException that lists each failing property. Dispose releases
 * the context, and GetService gives access to the system configuration business.
 */
using System;
using System.Data.Entity.Validation;
using System.Text;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.MigratorService.Interfaces;
using Rendario.Meltetra.Business.Services;
using Rendario.Meltetra.Exceptions;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Disposable;


namespace Rendario.Meltetra.Business.Factory
{
    /// <summary>
    /// All <see cref="IBusiness"/> are created by this class.
    /// </summary>
    public class MeltetraBusiness : IMeltetraBusiness, IContextProvider
    {
        /// <summary>
        /// This is the only context. It is opened in the constructor, shared by every business
        /// object created here, and released by Dispose.
        /// </summary>
        private readonly IXRayDbContext _context;

        //business objects
        private readonly Lazy<SpectrumBusiness> _spectrumBusiness;
        /// <summary>
        /// Each Lazy builds its business object on the first read of the matching property and
        /// returns that same instance on every later read.
        /// </summary>
        private readonly Lazy<MineralBusiness> _mineralBusiness;
        private readonly Lazy<RecipeBusiness> _recipeBusiness;
        private readonly Lazy<SystemConfigurationBusiness> _systemConfigurationBusiness;
        private readonly Lazy<MineralGroupingBusiness> _mineralGroupingBusiness;
        private readonly Lazy<ISolidSolutionBusiness> _solidSolutionBusiness;
        private readonly Lazy<CategoryPaletteBusiness> _categoryPaletteBusiness;
        private readonly Lazy<ElementPaletteBusiness> _elementPaletteBusiness;
        private readonly Lazy<MineralComponentBusiness> _mineralComponentBusiness;
        private readonly Lazy<PropertyDescriptorBusiness> _propertyDescriptorBusiness;
        private readonly Lazy<ElementSpectrumBusiness> _elementSpectrumBusiness;
        public bool RebootPending { get; private set; }

        /// <summary>
        /// Makes repeated Dispose calls do nothing.
        /// </summary>
        private bool _disposed;

        /// <summary>
        /// populatedIfNotExists chooses what the factory does when no database exists at
        /// databasePath: create a populated database (the default) or an unpopulated one.
        /// </summary>
        public MeltetraBusiness(string databasePath, IMigratorService migartorService, ILogicMigration logicMigration,
            bool populatedIfNotExists = true)
        {
            // The lock allows recursion, is wrapped in ReaderWriterLockSlimTrace, and is handed to
            // the context factory.
            var readerWriterLockSlim = new ReaderWriterLockSlimTrace(new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion));
            var onDbNotFound = populatedIfNotExists ? XRayDbContextFactory.OnDbNotFound.CreatePopulated : XRayDbContextFactory.OnDbNotFound.CreateUnpopulated;
            var contextFactory = new XRayDbContextFactory(databasePath, onDbNotFound, logicMigration, readerWriterLockSlim,
                migartorService
                , null);

            // This is called before Connect so that migration finishes before the context is
            // opened.
            contextFactory.MigrateToLatest();

            // The context is opened with EF6 change tracking; HasChanges and SaveChanges below
            // both go through it.
            _context = contextFactory.Connect(DbConnectMode.OpenWithEF6ChangeTracking);

            _context.SetupLargePageSize(false);
            
            // These factories capture _context, so they must stay after Connect has assigned it.
            _spectrumBusiness = new Lazy<SpectrumBusiness>(() => { return new SpectrumBusiness(_context); });
            // MineralBusiness, RecipeBusiness and MineralGroupingBusiness also receive this
            // instance as well as the context.
            _mineralBusiness = new Lazy<MineralBusiness>(() => { return new MineralBusiness(_context, this); });
            _recipeBusiness = new Lazy<RecipeBusiness>(() => { return new RecipeBusiness(_context, this); });
            _systemConfigurationBusiness =
                new Lazy<SystemConfigurationBusiness>(() => { return new SystemConfigurationBusiness(_context); });
            _mineralGroupingBusiness =
                new Lazy<MineralGroupingBusiness>(() => { return new MineralGroupingBusiness(_context, this); });
            _solidSolutionBusiness =
                new Lazy<ISolidSolutionBusiness>(() => { return new SolidSolutionBusiness(_context); });
            _categoryPaletteBusiness =
                new Lazy<CategoryPaletteBusiness>(() => { return new CategoryPaletteBusiness(_context); });
            _elementPaletteBusiness =
                new Lazy<ElementPaletteBusiness>(() => { return new ElementPaletteBusiness(_context); });
            _mineralComponentBusiness =
                new Lazy<MineralComponentBusiness>(() => { return new MineralComponentBusiness(_context); });
            _propertyDescriptorBusiness =
                new Lazy<PropertyDescriptorBusiness>(() => { return new PropertyDescriptorBusiness(_context); });
            _elementSpectrumBusiness =
                new Lazy<ElementSpectrumBusiness>(() => { return new ElementSpectrumBusiness(_context); });
        }
        
        /// <summary>
        /// Because this is an explicit implementation, the context can be reached only through an
        /// IContextProvider reference.
        /// </summary>
        IMeltetraDbContext IContextProvider.Context => _context;

        public SpectrumBusiness Spectrum => _spectrumBusiness.Value;
        public MineralBusiness Mineral => _mineralBusiness.Value;
        public RecipeBusiness Recipe => _recipeBusiness.Value;
        public SystemConfigurationBusiness SystemConfiguration => _systemConfigurationBusiness.Value;
        public MineralGroupingBusiness MineralGrouping => _mineralGroupingBusiness.Value;
        public ISolidSolutionBusiness SolidSolution => _solidSolutionBusiness.Value;
        public CategoryPaletteBusiness CategoryPalette => _categoryPaletteBusiness.Value;
        public ElementPaletteBusiness ElementPalette => _elementPaletteBusiness.Value;
        public MineralComponentBusiness MineralComponent => _mineralComponentBusiness.Value;
        public PropertyDescriptorBusiness PropertyDescriptor => _propertyDescriptorBusiness.Value;
        public ElementSpectrumBusiness ElementSpectrum => _elementSpectrumBusiness.Value;


        /// <summary>
        /// Follows the standard dispose pattern: after the first call, later calls return early,
        /// and the context is released only when disposing is true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (_disposed)
                return;

            if (disposing)
            {
                _context?.Dispose();
            }

            _disposed = true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        //business methods
        public void SaveChanges()
        {
            // Validation runs before any database write, so when any mineral or recipe has errors,
            // nothing is saved.
            if (!HasErrors())
            {
                try
                {
                    _context.SaveChanges();
                }
                catch (DbEntityValidationException dbEntityValidationException)
                {
                    //See following link for more info: https://msdn.microsoft.com/en-us/data/jj592676.aspx#8.2
                    var errorReport = new StringBuilder();

                    // Adds one header line for each invalid entity and then one line for each
                    // failing property, for example an "Added" entity of type "Mineral" followed
                    // by - Property: "Name", Error: "...".
                    foreach (var eve in dbEntityValidationException.EntityValidationErrors)
                    {
                        errorReport.AppendLine($"Entity of type \"{ eve.Entry.Entity.GetType().Name }\" in state \"{ eve.Entry.State }\" has the following validation errors:");
                        foreach (var ve in eve.ValidationErrors)
                        {
                            errorReport.AppendLine($"- Property: \"{ ve.PropertyName }\", Error: \"{ ve.ErrorMessage }\"");
                        }
                    }

                    // The Entity Framework exception is kept as the inner exception, so callers
                    // can still reach the raw validation errors.
                    throw new MeltetraException(errorReport.ToString(), dbEntityValidationException);
                }
            }
            else
            {
                throw new MeltetraException("Error - Some data is currently invalid. Please review the Error Summary and correct it.");
            }            
        }

        public bool HasChanges()
        {
            return _context.HasChanges();
        }

        /// <summary>
        /// Returns at the first mineral or recipe that has errors, so any later items are not
        /// validated in that call.
        /// </summary>
        private bool HasErrors()
        {
            //minerals
            foreach (var mineral in Mineral.GetAll())
            {
                // Validate is called before HasErrors is read. Reading Mineral here also creates
                // MineralBusiness if it has not been used yet.
                mineral.Validate();
                if (mineral.HasErrors)
                {
                    return true;
                }
            }

            //recipes
            foreach (var recipe in Recipe.GetAll())
            {
                recipe.Validate(null, false);
                if (recipe.HasErrors)
                {
                    return true;
                }
            }

            // Reached only when no mineral or recipe reported errors, including when both lists
            // are empty.
            return false;
        }

        /// <summary>
        /// Implements IServiceProvider, so callers can resolve ISemConfigurationService without
        /// knowing this class; they get the same instance that the SystemConfiguration property
        /// returns.
        /// </summary>
        public object GetService(Type serviceType)
        {
            // Returns the system configuration business object for the configuration service type;
            // every other type gives null.
            if (serviceType == typeof(ISemConfigurationService))
                return _systemConfigurationBusiness.Value;

            return null;
        }
    }
}
