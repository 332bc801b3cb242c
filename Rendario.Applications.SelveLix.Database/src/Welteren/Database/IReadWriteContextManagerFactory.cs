using Rendario.Applications.SelveLix.Database;

namespace Welteren.Database
{
    /// <summary>
    /// Creates a dbResourceManager instance
    /// </summary>
    public interface IReadWriteContextManagerFactory
    {
        /// <summary>
        /// Crei ReadWriteContextManager instance
        /// </summary>
        /// <param name="xrayDbFactory"> XRay db factory</param>
        /// <returns></returns>
        IReadWriteContextManager Create(IXRayDbContextFactory xrayDbFactory);
    }
}
