/*
 * Configures Entity Framework 6 to run on SQLite under two provider invariant names by registering
 * factories, provider services and a connection-to-factory resolver in the constructor. The
 * constructor also writes both providers into the internal ADO.NET provider table of
 * DbProviderFactories, reached by reflection, so lookups by invariant name through that class can
 * find them. The table reference is fetched once per process.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Infrastructure;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Reflection;

namespace Rendario.Applications.SelveLix.Database
{
    public class XRayDbConfiguration : DbConfiguration
    {
        private const string SqLite = "System.Data.SQLite";
        private const string SqLiteEf6 = "System.Data.SQLite.EF6";
        /// <summary>
        /// Reflection is needed because GetProviderTable is non-public; the returned table is the
        /// one DbProviderFactories searches by invariant name.
        /// </summary>
        private static readonly DataTable ProviderTable = (DataTable)typeof(DbProviderFactories).
            GetMethod("GetProviderTable", BindingFlags.Static | BindingFlags.NonPublic).
            Invoke(null, BindingFlags.Static | BindingFlags.NonPublic, null, null, null);
        public static string ProviderInvariant => SqLiteEf6;

        public XRayDbConfiguration()
        {
            // Every instance locks the same Type object, so two constructors never edit the shared
            // provider table at the same time.
            lock (GetType())
            {
                SetProviderFactory(SqLite, SQLiteFactory.Instance);
                SetProviderFactory(SqLiteEf6, SQLiteProviderFactory.Instance);

                // The Instance field of SQLiteProviderServices is non-public, so it is read
                // through reflection.
                var services = (DbProviderServices)Type
                    .GetType("System.Data.SQLite.EF6.SQLiteProviderServices, System.Data.SQLite.EF6")
                    .GetField("Instance", BindingFlags.Static | BindingFlags.NonPublic)
                    .GetValue(null);
                // The same services object serves both invariant names.
                SetProviderServices(SqLite, services);

                SetProviderServices(SqLiteEf6, services);
                SetProviderFactoryResolver(new ProviderFactoryResolver());

                RegisterAdoNetProviders();
            }
        }

        /// <summary>
        /// Names the factory of each connection directly, where the runtime cannot tell it from
        /// the connection object.
        /// </summary>
        private sealed class ProviderFactoryResolver : IDbProviderFactoryResolver
        {
            public DbProviderFactory ResolveProviderFactory(DbConnection connection)
            {
                // An EntityConnection gets EF's entity factory; any other connection is taken to
                // be SQLite.
                return connection is EntityConnection ? (DbProviderFactory)EntityProviderFactory.Instance : SQLiteFactory.Instance;
            }
        }

        private static void RegisterAdoNetProviders()
        {
            var row = ProviderTable.NewRow();
            row["Name"] = "SQLite Data Provider";
            row["Description"] = ".Net Framework Data Provider for SQLite";
            row["InvariantName"] = SqLite;
            row["AssemblyQualifiedName"] = typeof(SQLiteFactory).AssemblyQualifiedName;
            // Find matches on the table's primary key; removing an existing row first keeps Add
            // from failing on a duplicate key when the constructor runs again.
            var findRow = ProviderTable.Rows.Find(SqLite);
            if (findRow != null)
            {
                ProviderTable.Rows.Remove(findRow);
            }
            ProviderTable.Rows.Add(row);

            row = ProviderTable.NewRow();
            row["Name"] = "SQLite Data Provider (Entity Framework 6)";
            row["Description"] = ".NET Framework Data Provider for SQLite (Entity Framework 6)";
            row["InvariantName"] = SqLiteEf6;
            row["AssemblyQualifiedName"] = typeof(SQLiteProviderFactory).AssemblyQualifiedName;
            findRow = ProviderTable.Rows.Find(SqLiteEf6);
            if (findRow != null)
            {
                ProviderTable.Rows.Remove(findRow);
            }
            ProviderTable.Rows.Add(row);
        }
    }
}
