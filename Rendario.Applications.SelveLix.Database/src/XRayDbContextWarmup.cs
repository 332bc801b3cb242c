using System.Linq;

namespace Rendario.Applications.SelveLix.Database
    {
// ReSharper disable once ClassNeverInstantiated.Global
    public class XRayDbContextWarmup 
        {
        public XRayDbContextWarmup(IMineralReferenceDbContextFactory dbContextFactory)
            {
            _dbContextFactory = dbContextFactory;
            }

        /// <summary>
        /// Migration must finish before Connect, because Connect checks that the schema is already
        /// at the latest version.
        /// </summary>
        public void Initialize()
            {
            _dbContextFactory.MigrateToLatest();
            // This cast assumes the injected factory also implements IXRayDbContextFactory;
            // otherwise it throws InvalidCastException.
            using(var ctxWrapper = _dbContextFactory.Connect(DbConnectMode.ReadOnly))
                ctxWrapper.RecipesList.FirstOrDefault(); // this is all we need to do to spin up the EF data
            }

        private readonly IMineralReferenceDbContextFactory _dbContextFactory;
        }
    }
