/*
 * Adds a "Porosity" entry to the mineral catalogue, using the migration's own connection and
 * transaction. It first reads name-to-id maps of grouping levels, palettes and property
 * descriptors, and stops without changes if these aren't there. Otherwise it inserts, in order: a
 * four-level category chain, a white colour for each level in the "Default" palette, the mineral
 * row with its link to the variety category, and zero-valued Hardness and Density properties. The
 * later inserts reference category and mineral ids placed by the earlier ones.
 */
using FluentMigrator;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202404120731)]
    public sealed class AddPorosityAsMineral : FluentMigrator.Migration
    {
        public override void Up()
        {
            Execute.WithConnection((connection, transaction) =>
            {
                var groupingLevels = GetIdsFromTable(connection, transaction, "GroupingLevel");
                var palettes = GetIdsFromTable(connection, transaction, "Palette");
                var propertyDescriptors = GetIdsFromTable(connection, transaction, "PropertyDescriptor");
                // The guard checks only that the maps aren't empty and that "Default" exists.
                // InsertCategories and InsertMineralProperties still index the exact names
                // "Class", "Group", "Mineral", "Mineral Variety", "Hardness" and "Density", and a
                // missing name throws KeyNotFoundException.
                if (groupingLevels.Count == 0 || propertyDescriptors.Count == 0 || !palettes.ContainsKey("Default"))
                {
                    return;
                }
                // Both maxima are read before anything is inserted, so they reflect only rows that
                // existed before this migration.
                var lastCategoryId = FindLastCategoryId(connection, transaction);
                var lastPosition = FindLastMineralPosition(connection, transaction);
                // If the highest stored CategoryId is "05.02", the new class gets "06".
                InsertCategories(connection, transaction,groupingLevels, GetNewCategoryId(lastCategoryId));
                InsertColorPaletteAssociation(connection, transaction, palettes["Default"]);
                InsertMineral(connection, transaction, lastPosition);
                InsertMineralProperties(connection, transaction, propertyDescriptors);

            });
        }

        private void InsertMineralProperties(IDbConnection connection, IDbTransaction transaction,  Dictionary<string, Guid> mineralPropertyDescriptorIds)
        {
            var sqlCommand = $@"INSERT INTO MineralProperty (Id,ValueDouble,ValueText,ValueBoolean,{nameof(MineralProperty.Mineral)}_Id,{nameof(MineralProperty.PropertyDescriptor)}_Id) VALUES 
                (@HardnessId, @Value, NULL, NULL, @MineralId, @HardnessDescriptorId),
                (@DensityId, @Value, NULL, NULL, @MineralId, @DensityDescriptorId);";

            // The row ids come from GuidUtility with fixed names, rather than a random Guid.
            var porosityHardnessId = GuidUtility.Create(GuidNamespaces.SolidSolutionNamespace, "PorosityHardness");
            var porosityDensityId = GuidUtility.Create(GuidNamespaces.SolidSolutionNamespace, "PorosityDensity");


            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@HardnessId", DbType.Guid) {Value = porosityHardnessId});
            cmd.Parameters.Add(new SQLiteParameter("@DensityId", DbType.Guid) { Value = porosityDensityId});
            cmd.Parameters.Add(new SQLiteParameter("@Value", DbType.Double) { Value = 0 });
            cmd.Parameters.Add(new SQLiteParameter("@MineralId", DbType.Guid) {Value = BusinessConstants.PorosityMineralId});
            cmd.Parameters.Add(new SQLiteParameter("@HardnessDescriptorId", DbType.Guid) {Value = mineralPropertyDescriptorIds["Hardness"]});
            cmd.Parameters.Add(new SQLiteParameter("@DensityDescriptorId", DbType.Guid) { Value = mineralPropertyDescriptorIds["Density"] });
            cmd.ExecuteNonQuery();

        }

        /// <summary>
        /// Inserts the porosity mineral, then links it to the variety-level category. The link
        /// needs the category ids that InsertCategories has already written.
        /// </summary>
        private void InsertMineral(IDbConnection connection, IDbTransaction transaction, int lastMineralPosition)
        {
            
            var sqlCommand = $@"INSERT INTO Mineral ({nameof(Mineral.Id)},{nameof(Mineral.TraceMineral)},{nameof(Mineral.Position)},{nameof(Mineral.LongAcquisition)}) VALUES 
                (@Id, @TraceMineral, @Position, @LongAcquisition);";

            using (var cmd = connection.CreateCommand())
            {
                cmd.Transaction = transaction;
                cmd.CommandText = sqlCommand;
                cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) {Value = BusinessConstants.PorosityMineralId});
                cmd.Parameters.Add(new SQLiteParameter("@TraceMineral", DbType.Int32) { Value = 0 });
                // Positions continue after the current maximum: 7 gives 8. An empty Mineral table
                // reports -1, which gives 0.
                cmd.Parameters.Add(new SQLiteParameter("@Position", DbType.Int32) { Value = lastMineralPosition + 1});
                cmd.Parameters.Add(new SQLiteParameter("@LongAcquisition", DbType.Int32) { Value = 0 });
                cmd.ExecuteNonQuery();
            }


            // The join row ties the mineral to the lowest level of the porosity chain, not to the
            // class level.
            var sqlCommand2 = $@"INSERT INTO MineralCategories ({nameof(Mineral)}_Id,{nameof(Category)}_Id) VALUES 
                (@Mineral_Id, @Category_Id);";

            using var cmd2 = connection.CreateCommand();
            cmd2.Transaction = transaction;
            cmd2.CommandText = sqlCommand2;
            cmd2.Parameters.Add(new SQLiteParameter("@Mineral_Id", DbType.Guid) { Value = BusinessConstants.PorosityMineralId });
            cmd2.Parameters.Add(new SQLiteParameter("@Category_Id", DbType.Guid) { Value = BusinessConstants.PorosityCategoryMineralVarietyId });
            cmd2.ExecuteNonQuery();

        }

        /// <summary>
        /// Gives each of the four porosity categories an association in the given palette. All four
        /// share the colour parameter and the palette id.
        /// </summary>
        private void InsertColorPaletteAssociation(IDbConnection connection, IDbTransaction transaction, Guid paletteId)
        {
            
            var sqlCommand = $@"INSERT INTO ColorPaletteCategoryAssociation (Id,{nameof(ColorPaletteCategoryAssociation.Color)},{nameof(ColorPaletteCategoryAssociation.Palette)}_Id,{nameof(ColorPaletteCategoryAssociation.Category)}_Id) VALUES 
                (@ColorIdClass, @Color, @Palette_Id, @CategoryIdClass),
                (@ColorIdGroup, @Color, @Palette_Id, @CategoryIdGroup),
                (@ColorIdMineral, @Color, @Palette_Id, @CategoryIdMineral),
                (@ColorIdVariety, @Color, @Palette_Id, @CategoryIdVariety);";


            // One association id per category level, each created from a fixed name.
            var classColorPaletteId = GuidUtility.CreateCategoryGuid("PorosityClass");
            var groupColorPaletteId = GuidUtility.CreateCategoryGuid("PorosityGroup");
            var mineralColorPaletteId = GuidUtility.CreateCategoryGuid("PorosityMineral");
            var varietyColorPaletteId = GuidUtility.CreateCategoryGuid("PorosityVariety");

            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@ColorIdClass", DbType.Guid) { Value = classColorPaletteId });
            cmd.Parameters.Add(new SQLiteParameter("@ColorIdGroup", DbType.Guid) { Value = groupColorPaletteId });
            cmd.Parameters.Add(new SQLiteParameter("@ColorIdMineral", DbType.Guid) { Value = mineralColorPaletteId });
            cmd.Parameters.Add(new SQLiteParameter("@ColorIdVariety", DbType.Guid) { Value = varietyColorPaletteId });

            // The colour string is in #AARRGGBB form: fully opaque white.
            cmd.Parameters.Add(new SQLiteParameter("@Color", DbType.String) { Value = "#FFFFFFFF"});
            cmd.Parameters.Add(new SQLiteParameter("@Palette_Id", DbType.Guid) { Value = paletteId});
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdClass", DbType.Guid) { Value = BusinessConstants.PorosityCategoryClassId });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdGroup", DbType.Guid) { Value = BusinessConstants.PorosityCategoryGroupId });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdMineral", DbType.Guid) { Value = BusinessConstants.PorosityCategoryMineralId });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdVariety", DbType.Guid) { Value = BusinessConstants.PorosityCategoryMineralVarietyId });
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Inserts the four categories in one statement. Each row's parent is the Id of the row
        /// above it, and the class row has a NULL parent. All four share the Name "Porosity".
        /// </summary>
        private void InsertCategories(IDbConnection connection, IDbTransaction transaction, Dictionary<string, Guid> categoryLevelIds, string newCategoryid)
        {
            //We will rely on the levels to be (below, bottom to top):
            //"Class"
            //"Group"
            //"Mineral"
            //"Mineral Variety"

            var sqlCommand = $@"INSERT INTO {nameof(Category)} (Id,{nameof(Category.Name)},{nameof(Category.CategoryId)},{nameof(Category.CategoryParent)}_Id,{nameof(Category.Level)}_Id) VALUES 
                (@IdClass, @Name, @CategoryIdClass, NULL, @LevelIdClass),
                (@IdGroup, @Name, @CategoryIdGroup, @IdClass, @LevelIdGroup),
                (@IdMineral, @Name, @CategoryIdMineral, @IdGroup, @LevelIdMineral),
                (@IdVariety, @Name, @CategoryIdVariety, @IdMineral, @LevelIdVariety);";

            using var cmd = connection.CreateCommand();
            cmd.Transaction = transaction;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@IdClass", DbType.Guid) { Value = BusinessConstants.PorosityCategoryClassId});
            cmd.Parameters.Add(new SQLiteParameter("@IdGroup", DbType.Guid) { Value = BusinessConstants.PorosityCategoryGroupId });
            cmd.Parameters.Add(new SQLiteParameter("@IdMineral", DbType.Guid) { Value = BusinessConstants.PorosityCategoryMineralId });
            cmd.Parameters.Add(new SQLiteParameter("@IdVariety", DbType.Guid) { Value = BusinessConstants.PorosityCategoryMineralVarietyId });

            cmd.Parameters.Add(new SQLiteParameter("@Name", DbType.String) { Value = "Porosity" });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdClass", DbType.String) { Value = newCategoryid});
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdGroup", DbType.String) { Value = $"{newCategoryid}.01" });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdMineral", DbType.String) { Value = $"{newCategoryid}.01.01" });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryIdVariety", DbType.String) { Value = $"{newCategoryid}.01.01.01" });
            
            // Level ids are looked up by exact name in the GroupingLevel map. The keys are
            // case-sensitive, as with any default Dictionary<string, Guid>.
            cmd.Parameters.Add(new SQLiteParameter("@LevelIdClass", DbType.Guid) { Value = categoryLevelIds["Class"] });
            cmd.Parameters.Add(new SQLiteParameter("@LevelIdGroup", DbType.Guid) { Value = categoryLevelIds["Group"] });
            cmd.Parameters.Add(new SQLiteParameter("@LevelIdMineral", DbType.Guid) { Value = categoryLevelIds["Mineral"] });
            cmd.Parameters.Add(new SQLiteParameter("@LevelIdVariety", DbType.Guid) { Value = categoryLevelIds["Mineral Variety"] });
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Takes the text before the first dot of the last CategoryId, adds one and pads it to two
        /// digits. Input "05.02" gives "06", and "09" gives "10". A value of 99 gives "100",
        /// because the "00" format only sets a minimum width.
        /// </summary>
        private string GetNewCategoryId(string lastCategoryId)
        {
            // An empty category table comes back as string.Empty, so numbering starts at "00".
            if (lastCategoryId.IsNullOrEmpty())
            {
                return "00";
            }

            // Split always yields at least one element, so [0] can't go out of range. A
            // non-numeric prefix falls through to "00".
            if (int.TryParse(lastCategoryId.Split('.')[0], out var parsedCategoryId))
            {
                return $"{parsedCategoryId + 1:00}";
            }

            return "00";

        }

        /// <summary>
        /// Returns the largest CategoryId as text. It is empty when the table is empty, because MAX
        /// over no rows yields NULL.
        /// </summary>
        private string FindLastCategoryId(IDbConnection connection, IDbTransaction transaction)
        {
            // MAX compares CategoryId values as stored, so for text the order is by character
            // rather than by number.
            var selectCommand = $@"SELECT MAX(CategoryId) FROM Category";
            using var cmd = connection.CreateCommand();
            cmd.CommandText = selectCommand;
            cmd.Transaction = transaction;
            using var reader = cmd.ExecuteReader();
            // An aggregate SELECT returns exactly one row, so the loop body runs once and returns.
            while (reader.Read())
            {
                return reader.IsDBNull(0) ? string.Empty : reader.GetString(0);
            }
            return string.Empty;

        }

        /// <summary>
        /// Returns the highest Mineral.Position, or -1 when there are no minerals or MAX is NULL.
        /// Callers then add one.
        /// </summary>
        private int FindLastMineralPosition(IDbConnection connection, IDbTransaction transaction)
        {
            var selectCommand = $@"SELECT MAX(Position) FROM Mineral";
            using var cmd = connection.CreateCommand();
            cmd.CommandText = selectCommand;
            cmd.Transaction = transaction;
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                return reader.IsDBNull(0) ? -1 : reader.GetInt32(0);
            }
            return -1;

        }


        /// <summary>
        /// Gets the ids from a table
        /// </summary>
        /// <returns>Dictionary with 'name of the entry' and 'id of the entry'</returns>
        private Dictionary<string, Guid> GetIdsFromTable(IDbConnection connection, IDbTransaction transaction, string table)
        {
            // Every table passed in must have Name and Id columns. The table name is joined into
            // the SQL text, and all callers pass fixed literals.
            var commandText = $"SELECT {nameof(Category.Name)}, Id from " + table;

            var items = new Dictionary<string, Guid>();
            using var cmd = connection.CreateCommand();
            cmd.CommandText = commandText;
            cmd.Transaction = transaction;
            using var reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // Dictionary.Add throws ArgumentException if two rows share a Name. GetGuid
                // expects Id to be readable as a Guid.
                items.Add(reader.GetString(0), reader.GetGuid(1));
            }
            return items;
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
