using System;
using System.Data.SQLite;
using FluentMigrator;
using JetBrains.Annotations;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Sets the default value of the Density property descriptor to zero
    /// </summary>
    [Migration(201604181817)]
    [UsedImplicitly]
    public class DefaultValueForDensity : MeltetraMigration
    {
        public override void Up()
        {
            // Only descriptors named exactly 'Density' are changed; the value is stored as the
            // text '0'.
            Execute.Sql(String.Format("UPDATE PropertyDescriptor SET DefaultValue='0' WHERE Name = 'Density'"));
        }

        /// <summary>
        /// Down is empty, so the earlier default is not restored on rollback.
        /// </summary>
        public override void Down()
        {
        }
    }
}
