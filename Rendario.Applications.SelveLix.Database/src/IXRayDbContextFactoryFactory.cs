using Rendario.Applications.SelveLix.Database;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.Database
{
    /// <summary>
    /// Constructs a new instance of this class, which is used to return a suitable Entity Framework factory instance to connect to
    /// the acquisition database.
    /// </summary>
    public interface IXRayDbContextFactoryFactory
    {
        /// <summary>
        /// Gets the name of the default database file
        /// </summary>
        string DefaultDatabaseFilename { get; }

        /// <summary>Formats and creates the ef factory for measurement db.</summary>
        /// <param name="dataDirectory">Path to data directory</param>
        /// <returns>IXRayDbContextFactory</returns>
        IXRayDbContextFactory Create(string dataDirectory);

        /// <summary>Creates the ef factory for measurement db using the optional retry settings.</summary>
        /// <param name="dataDirectory">Path to data directory</param>
        /// <param name="retryStrategySettings">Connection retry settings</param>
        /// <returns>IXRayDbContextFactory</returns>
        IXRayDbContextFactory CreateFactoryForMeasurementDb(string dataDirectory, RetryStrategySettings retryStrategySettings = null);

        /// <summary>Creates the ef factory for an empty measurement db using the optional retry settings.</summary>
        /// <param name="dataDirectory">Path to data directory</param>
        /// <param name="retryStrategySettings">Connection retry settings</param>
        /// <returns>IXRayDbContextFactory</returns>
        IXRayDbContextFactory CreateFactoryForEmptyMeasurementDb(string dataDirectory, RetryStrategySettings retryStrategySettings = null);
    }
}
