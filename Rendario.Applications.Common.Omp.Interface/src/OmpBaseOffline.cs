using Rendario.Applications.Common.Logging;

namespace Rendario.Applications.Common.Omp.Offline
{
    /// <summary>
    /// Base of the offline (no instrument) implementations: gives each a log tagged by its type.
    /// </summary>
    public abstract class OmpBaseOffline
    {
        protected OmpBaseOffline()
        {
            Log = new LogMessage("OmpOffline", GetType());
        }

        protected ILogMessage Log { get; }
    }
}
