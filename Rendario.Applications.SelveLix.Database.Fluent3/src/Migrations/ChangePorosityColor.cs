/*
 * Recolors the four porosity categories in ColorPaletteCategoryAssociation from white to one fixed
 * color. It only touches rows that still hold the white default.
 */
using System;
using System.Data;
using System.Data.SQLite;
using FluentMigrator;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202406131238)]
    public sealed class ChangePorosityColor : Migration
    {
        public override void Up()
        {
            Execute.WithConnection((connection, transaction) =>
            {
                InsertColorPaletteAssociation(connection, transaction);
            });
        }

        /// <summary>
        /// Down is empty, so rolling back keeps the new color.
        /// </summary>
        public override void Down() { }

        private void InsertColorPaletteAssociation(IDbConnection connection, IDbTransaction transaction)
        {
            // The Color=@DefaultWhiteColor test keeps any color already chosen for these
            // categories. It also means a second run changes nothing, because the updated rows are
            // no longer white.
            const string SQLChangeExistingColorPaletteAssociationSetPorosityToNotWhite =
                "UPDATE ColorPaletteCategoryAssociation \r\nSET Color=@Color \r\nWHERE Color=@DefaultWhiteColor AND Id in (@ColorIdClass, @ColorIdGroup, @ColorIdMineral, @ColorIdVariety);";

            // GuidUtility.CreateCategoryGuid derives the four ids from the category names. An id
            // that matches no row simply updates nothing.
            var colorIdClass = GuidUtility.CreateCategoryGuid("PorosityClass");
            var colorIdGroup = GuidUtility.CreateCategoryGuid("PorosityGroup");
            var colorIdMineral = GuidUtility.CreateCategoryGuid("PorosityMineral");
            var colorIdVariety = GuidUtility.CreateCategoryGuid("PorosityVariety");

            using (IDbCommand command = connection.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = SQLChangeExistingColorPaletteAssociationSetPorosityToNotWhite;
                // Parameters are matched to the SQL by name, so the order of these Add calls does
                // not matter.
                command.Parameters.Add(new SQLiteParameter("@ColorIdClass", DbType.Guid) { Value = colorIdClass });
                command.Parameters.Add(new SQLiteParameter("@ColorIdGroup", DbType.Guid) { Value = colorIdGroup });
                command.Parameters.Add(new SQLiteParameter("@ColorIdMineral", DbType.Guid) { Value = colorIdMineral });
                command.Parameters.Add(new SQLiteParameter("@ColorIdVariety", DbType.Guid) { Value = colorIdVariety });
                command.Parameters.Add(new SQLiteParameter("@Color", DbType.String) { Value = "#FF9CC8C6" });
                command.Parameters.Add(new SQLiteParameter("@DefaultWhiteColor", DbType.String) { Value = "#FFFFFFFF" });

                command.ExecuteNonQuery();
            }
        }
    }
}
