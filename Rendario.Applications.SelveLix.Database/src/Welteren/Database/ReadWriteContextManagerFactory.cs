/*
 * Creates a ReadWriteContextManager for the given x-ray context factory on each call.
 */
using Rendario.Applications.SelveLix.Database;

namespace Welteren.Database
{
    public class ReadWriteContextManagerFactory : IReadWriteContextManagerFactory
    {
        public IReadWriteContextManager Create(Rendario.Applications.SelveLix.Database.IXRayDbContextFactory xrayDbFactory)
        {
            return new ReadWriteContextManager(xrayDbFactory);
        }
    }
}
