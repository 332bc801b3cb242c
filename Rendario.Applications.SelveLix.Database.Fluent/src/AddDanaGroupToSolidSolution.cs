/*
 * Rebuilds SolidSolution and its two join tables so that each solid solution gains a nullable
 * Category_Id, then fills that column from its minerals' categories. Each table is recreated under
 * a New name, filled by copying the old rows, and swapped in by dropping the old table and
 * renaming the new one. The fill is two queued connection callbacks: the first collects every
 * solid solution Id as an SQL literal, and the second issues one UPDATE per collected Id, after
 * the swap.
 */
using System.Collections.Generic;
using System.Data;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201507131416)]
    public class AddDanaGroupToSolidSolution : MeltetraMigration
    {
        public override void Up()
        {
            #region SolidSolution table new version
            
            // New table to have the new changes
            var table = MeltetraCreate.MeltetraTable("NewSolidSolution")
            #region Table NewSolidSolution
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey()
                .WithColumn("Name").AsString().NotNullable()
                .WithColumn("Category_Id").AsGuid().Nullable().SQLiteForeignKey("fk_Category", "Category", "Id")
                .OnDeleteOrUpdate(Rule.Cascade);
                    #endregion
            // Only Id and Name are copied, so every copied row starts with a null Category_Id
            // until the update at the end of Up fills it.
            Execute.Sql("INSERT INTO NewSolidSolution (Id, Name) SELECT Id, Name FROM SolidSolution");   
            #endregion

            #region RuleSetSolidSolutions table new version
            // New table to have the new changes
            table = MeltetraCreate.MeltetraTable("NewRuleSetSolidSolutions")
            #region Table NewRuleSetSolidSolutions
                .WithColumn("RuleSet_Id").AsGuid().NotNullable().SQLiteForeignKey("fk_RuleSet", "RuleSet", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("SolidSolution_Id").AsGuid().NotNullable().SQLiteForeignKey("fk_SolidSolution", "NewSolidSolution", "Id").OnDeleteOrUpdate(Rule.Cascade);
                #endregion
            // Join rows keep their ids, so they still match the solid solution rows copied into
            // NewSolidSolution.
            Execute.Sql("INSERT INTO NewRuleSetSolidSolutions (RuleSet_Id, SolidSolution_Id) SELECT RuleSet_Id, SolidSolution_Id FROM RuleSetSolidSolutions");
            #endregion

            #region SolidSolutionMinerals table new version
            // New table to have the new changes
            var tableSSMinerals = MeltetraCreate.MeltetraTable("NewSolidSolutionMinerals")
            #region Table NewSolidSolutionMinerals
                .WithColumn("Mineral_Id").AsGuid().NotNullable().SQLiteForeignKey("fk_Mineral", "Mineral", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("SolidSolution_Id").AsGuid().NotNullable().SQLiteForeignKey("fk_SolidSolution", "NewSolidSolution", "Id").OnDeleteOrUpdate(Rule.Cascade);
                #endregion
            Execute.Sql("INSERT INTO NewSolidSolutionMinerals (Mineral_Id, SolidSolution_Id) SELECT Mineral_Id, SolidSolution_Id FROM SolidSolutionMinerals");
            #endregion

            #region Rename new temporal tables and delete the old ones
            // Delete the old tables
            Delete.Table("SolidSolutionMinerals");
            Delete.Table("RuleSetSolidSolutions");
            Delete.Table("SolidSolution");
            
            // Rename the new ones to be the official ones
            Rename.Table("NewSolidSolutionMinerals").To("SolidSolutionMinerals");
            Rename.Table("NewRuleSetSolidSolutions").To("RuleSetSolidSolutions");
            Rename.Table("NewSolidSolution").To("SolidSolution");
            #endregion

            #region Add Category_Id values to the solidSolution
            // SQLite's quote() returns each Id as an SQL literal, so the text can be pasted
            // straight into the UPDATE statements below.
            var solidSolutionSql = "SELECT DISTINCT quote(Id) FROM SolidSolution";
            var solidSolutionIdsList = new List<string>();
            // The list is filled only when this callback runs during migration, not when Up
            // returns, which is why the loop sits inside the second callback rather than directly
            // in Up.
            Execute.WithConnection((c, t) =>
            {
                using (var cm = c.CreateCommand())
                {
                    cm.Transaction = t;
                    cm.CommandText = solidSolutionSql;
                    using (var reader = cm.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            solidSolutionIdsList.Add(reader.GetString(0));
                        }
                    }
                }   
            });
            Execute.WithConnection((c, t) =>
            {
                // An empty SolidSolution table leaves the list empty, and no UPDATE is issued.
                foreach (var id in solidSolutionIdsList)
                {
                    // Walks up two levels from the minerals' categories and stores the grandparent
                    // Id: minerals in category C, whose parent is P, whose parent is G, give
                    // Category_Id = G. If several ids come back, SQLite's scalar subquery takes
                    // the first row; if none, Category_Id becomes null.
                    var sql = "UPDATE SolidSolution " +
                              "SET Category_Id = " +
                              "(SELECT DISTINCT CategoryParent_Id " +
                              "FROM Category WHERE Id IN " +
                              "(SELECT DISTINCT CategoryParent_Id " +
                              "FROM Category WHERE Id IN " +
                              "(SELECT DISTINCT Category_Id " +
                              //Mineral table Id (not mineral type id!)
                              "FROM MineralCategories WHERE Mineral_Id IN " +
                              "(SELECT DISTINCT Mineral_Id " +
                              "FROM SolidSolutionMinerals WHERE SolidSolution_Id = " + id + ")))) WHERE Id = " + id;
                
                    using (var cm = c.CreateCommand())
                    {
                        cm.Transaction = t;
                        cm.CommandText = sql;
                        cm.ExecuteNonQuery();
                    }
                } 
            });
            #endregion
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
