/*
 * Migration that rebuilds the PixelClassifications table, adds a Series flag to SolidSolution, and
 * seeds one SolidSolution per mineral-variety row. Up declares the table work, then the Alter,
 * then the seeding. The seeding reads every variety row into a list in one connection callback. A
 * second callback then inserts a SolidSolution and its SolidSolutionMinerals link for each row,
 * with Guids from the factory field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using Microsoft.CSharp.RuntimeBinder;
using Welteren.Utils.Common;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201902071500L)]
    public class SolidSolutionBinning : MeltetraMigration
    {
        /// <summary>
        /// Builds a name from VarietyName, a suffix the factory supplies, MineralCategoryId,
        /// MineralCategoryName and GroupCategoryName, and passes it to
        /// GuidUtility.CreateSolidSolutionGuid; with an empty suffix, a row Alpha, m1, Beta, Gamma
        /// gives Alpha_m1_Beta_Gamma. Members of d are bound at run time, so these names must match
        /// the anonymous type built below or a RuntimeBinderException is thrown.
        /// </summary>
        private readonly
            PredictableNonCollidingGuidFactory<dynamic> _guidFactory
                = new PredictableNonCollidingGuidFactory<dynamic>(
                    (d, nameSuffix) => $"{d.VarietyName}{nameSuffix}_{d.MineralCategoryId}_{d.MineralCategoryName}_{d.GroupCategoryName}",
                    GuidUtility.CreateSolidSolutionGuid);
        public override void Up()
        {
            // Delete the Pixel Classification Table and create it fresh:
            Delete.Table("PixelClassifications");
            // Dropping the table discards any rows it held; none are copied into the new one.
            var table = MeltetraCreate.MeltetraTable("PixelClassifications");
            table.WithColumn("Id").AsGuid().PrimaryKey();
            // Cascade: deleting or changing a MeasuredPoints Id deletes or updates the
            // classifications pointing to it.
            table.SQLiteForeignKey("fk_MeasuredPoint", null, "MeasuredPoints", "Id").OnDeleteOrUpdate(Rule.Cascade);
            table.WithColumn("AnalysisConfidence").AsDouble().Nullable();
            table.WithColumn("CountRate").AsDouble();
            table.WithColumn("CompositionStore").AsString().Nullable();
            table.WithColumn("DominantSolidSolutionId").AsGuid().Nullable();
            // Likewise, removing a SolidSolution removes classifications that reference it.
            table.SQLiteForeignKey("fk_SolidSolution", null, "SolidSolution", "Id").OnDeleteOrUpdate(Rule.Cascade);
            table.WithColumn("DominantSolidSolutionBinDescription").AsString().Nullable();
            table.WithColumn("GlobalPositionX").AsInt32();
            table.WithColumn("GlobalPositionY").AsInt32();
            table.WithColumn("GlobalRepresentedRegionBounds_MinX").AsInt32();
            table.WithColumn("GlobalRepresentedRegionBounds_MaxX").AsInt32();
            table.WithColumn("GlobalRepresentedRegionBounds_MinY").AsInt32();
            table.WithColumn("GlobalRepresentedRegionBounds_MaxY").AsInt32();

            //Alter to add Series column to SolidSolution table
            Alter.Table("SolidSolution").AddColumn("Series")
                    .AsBoolean().WithDefaultValue(true);

            // Must come after the Alter, because the seed INSERT names the Series column; seeded
            // rows store false while rows already present got the default true.
            AddSolidSolutionsForMineralVarieties();

        }
        
        private void AddSolidSolutionsForMineralVarieties()
        {
            // Takes categories at the 'Mineral Variety' level, joins each to its parent
            // (MineralCategoryName) and to the category named by that parent's own parent id
            // (GroupCategoryId, GroupCategoryName). It then joins MineralCategories, so a variety
            // yields one row per mapped Mineral_Id and a variety with no mapping yields none.
            string mineralVarietiesSQL = @"SELECT b.Mineral_Id as MineralId, a.* from 
                                        (SELECT a.*, groupParent.Id as GroupCategoryId, groupParent.Name as GroupCategoryName FROM
                                        (SELECT c.Id as VarietyCategoryId, c.Name, c.CategoryId, mineralParent.name as MineralCategoryName, mineralParent.CategoryParent_Id as MineralCategoryId FROM Category c 
                                        JOIN Category mineralParent ON c.CategoryParent_Id = mineralParent.Id
                                        WHERE c.Level_Id =
                                        (SELECT Id FROM GroupingLevel WHERE Name='Mineral Variety')) a
                                        JOIN Category groupParent ON a.MineralCategoryId = groupParent.Id
                                        Order by Name) a
                                        JOIN MineralCategories b ON a.VarietyCategoryId = b.Category_id
                                        ";
            var data = new List<dynamic>();

            Execute.WithConnection((c, t) =>
            {
                using (var c1 = c.CreateCommand())
                {
                    c1.Transaction = t;
                    c1.CommandText =
                        mineralVarietiesSQL;
                    using (var rdr = c1.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            // Ordinals follow the outer SELECT: 0 is MineralId, and a.* gives
                            // VarietyCategoryId, Name, CategoryId, MineralCategoryName,
                            // MineralCategoryId, GroupCategoryId, GroupCategoryName at 1 to 7, so
                            // ordinals 1 and 5 are not read.
                            var mineralId = rdr.GetGuid(0);
                            var varietyCategoryName = rdr.GetString(2);
                            var mineralCategoryId = rdr.GetString(3);
                            var mineralCategoryName = rdr.GetString(4);
                            var groupCategoryGuid = rdr.GetGuid(6);
                            var groupCategoryName = rdr.GetString(7);
                            
                            data.Add(new
                            {
                                MineralId = mineralId,
                                VarietyName = varietyCategoryName,
                                GroupCategoryId = groupCategoryGuid,
                                GroupCategoryName = groupCategoryName,
                                MineralCategoryName = mineralCategoryName,
                                MineralCategoryId = mineralCategoryId
                            });
                        }
                    }
                }
            });
            
            // Runs only after every row is buffered and the reader disposed; all inserts share the
            // transaction t.
            Execute.WithConnection((c, t) =>
            {

                foreach (var d in data)
                {
                    //create guid for the solidsolution
                    var id = _guidFactory.GenerateGuidWithoutCollission(d);
                    
                    using (var c1 = c.CreateCommand())
                    {
                        c1.Transaction = t;
                        // Category_Id receives the group category id, not the variety's, and the
                        // name is the variety name.
                        c1.CommandText = @"INSERT INTO SolidSolution(Id, Name, Category_Id, Series)
                                VALUES(@c1,@c2,@c3,@c4);";
                        c1.Parameters.Add(new SQLiteParameter("@c1",DbType.Guid){Value = id});
                        c1.Parameters.Add(new SQLiteParameter("@c2",DbType.String){Value = d.VarietyName});
                        c1.Parameters.Add(new SQLiteParameter("@c3",DbType.Guid){Value = d.GroupCategoryId});
                        c1.Parameters.Add(new SQLiteParameter("@c4",DbType.Boolean){Value = false});
                        c1.ExecuteNonQuery();

                    }

                    // Links the row's mineral to the SolidSolution just inserted, reusing id so
                    // both rows agree.
                    using (var c1 = c.CreateCommand())
                    {
                        c1.Transaction = t;
                        c1.CommandText = @"INSERT INTO SolidSolutionMinerals(Mineral_Id, SolidSolution_Id)
                                VALUES(@c1,@c2);";
                        c1.Parameters.Add(new SQLiteParameter("@c1",DbType.Guid){Value = d.MineralId});
                        c1.Parameters.Add(new SQLiteParameter("@c2",DbType.Guid){Value = id});
                        c1.ExecuteNonQuery();

                    }
                }

            });

            

        }

        public override void Down()
        {
        }
    }
}
