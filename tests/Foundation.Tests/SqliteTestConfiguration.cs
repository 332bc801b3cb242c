/*
 * Points EF6 at the SQLite provider. It registers the plain ADO.NET factory and the EF6 factory
 * under their invariant names, takes the EF6 provider services from the EF6 factory, and installs
 * a resolver that maps a live connection back to a factory.
 */
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;

namespace Foundation.Tests
{
    /// <summary>EF6 over System.Data.SQLite, as BUILD.md sets it up for Mono.</summary>
    public class SqliteTestConfiguration : DbConfiguration
    {
        public SqliteTestConfiguration()
        {
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", (System.Data.Entity.Core.Common.DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(System.Data.Entity.Core.Common.DbProviderServices)));
            SetProviderFactoryResolver(new Resolver());
        }

        private sealed class Resolver : IDbProviderFactoryResolver
        {
            /// <summary>
            /// Any connection that is not an EntityConnection is treated as a SQLite connection.
            /// </summary>
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
                => connection is EntityConnection ? (DbProviderFactory)EntityProviderFactory.Instance : SQLiteFactory.Instance;
        }
    }
}
