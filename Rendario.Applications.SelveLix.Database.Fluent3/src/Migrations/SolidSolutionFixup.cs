/*
 * Adds a compositional range named Augite to the range definition of the solid solution named
 * Sodium Pyroxene, after first creating two summary views. Every step shares the migration's
 * connection and transaction. SolidSolutionSummary has to exist before the lookups because both
 * the id query and the colour query read it. If no solid solution matches the name, Up returns
 * after creating the views and inserts nothing.
 */
using System;
using System.Data;
using System.Data.SQLite;
using FluentMigrator;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202210031716L)]
    public class SolidSolutionFixup : Migration
    {
        private const string solidSolutionName = "Sodium Pyroxene";

        public override void Up()
        {
             Execute.WithConnection((c, t) =>
            {
                CreateSolidSolutionSummaryView(c, t);
                CreateMineralEndMemberSummaryView(c, t);
                var ids = GetRequiredPyroxeneIds(c, t, solidSolutionName);
                // The colour is read before the null check. It falls back to a fixed value when no
                // 'All' range is found.
                var colour = GetColourForNewEntry(c, t, solidSolutionName);
                // Null means SolidSolutionSummary has no row for the name, so there is no
                // definition to attach the new range to.
                if (ids == null)
                {
                    return;
                }

                CreateNewCompositionalRangeForSodiumPyroxene(c, t, ids,colour);
            });
        }


        #region New Ssc for Sodium Pyroxene


        #region Support for new sql

               /// <summary>
               /// Joins each solid solution to its range definitions and ranges, giving one row per
               /// range, ordered by recipe, solid solution name and range name. Plain CREATE VIEW
               /// requires that no object of this name exists yet.
               /// </summary>
               private static void CreateSolidSolutionSummaryView(IDbConnection c, IDbTransaction t)
        {
            {
                using var command = c.CreateCommand();
                command.Transaction = t;
                command.CommandText =
                    @"CREATE VIEW SolidSolutionSummary AS
select ss.Id as SolidSolutionId,ss.Name as SolidSolutionName,sscr.Name as CompositionalRangeName,sscrd.RecipeId,sscr.Colour,sscr.SolidSolutionCompositionalRangeDefinitionId, sscr.RangeStore,sscr.Impossible, sscr.Id as CompositionalRangeId  from SolidSolution ss 
join SolidSolutionCompositionalRangeDefinition sscrd on ss.Id = sscrd.SolidSolutionId
join SolidSolutionCompositionalRange sscr on sscr.SolidSolutionCompositionalRangeDefinitionId = sscrd.id
order by sscrd.RecipeId,ss.Name,sscr.Name;";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Lists the categories of each mineral with their colour in the palette named 'Default'.
        /// The inner joins drop any category that has no entry in that palette.
        /// </summary>
        private static void CreateMineralEndMemberSummaryView(IDbConnection c, IDbTransaction t)
        {
            {
                using var command = c.CreateCommand();
                command.Transaction = t;
                command.CommandText =
                    @"
CREATE VIEW MineralEndMemberSummaryView AS 
select m.Id as MineralId, c.Id as CategoryId, c.Name as EndMemberName, cpca.Color as DefaultColor from mineral m
join MineralCategories mc on m.Id = mc.Mineral_Id
join Category c on mc.Category_Id = c.Id
join ColorPaletteCategoryAssociation cpca on c.Id = cpca.Category_Id
join Palette p on cpca.Palette_id = p.Id
where p.Name = 'Default'
order by c.Name;";
                command.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Returns the Colour of the solid solution's 'All' range and reads only the first row.
        /// When no such row exists, the preset default is returned unchanged.
        /// </summary>
        private string GetColourForNewEntry(IDbConnection c, IDbTransaction t, string solidSolutionName)
        {
            var sql =
                @"
select sss.Colour from SolidSolutionSummary sss
where sss.SolidSolutionName = @name and sss.CompositionalRangeName = 'All'";
            var col = "#FF769482";
            using var command = c.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;
            command.Parameters.Add(new SQLiteParameter("@name", DbType.String) {Value = solidSolutionName});
            using var r = command.ExecuteReader();

            while (r.Read())
            {
                col = r.GetString(0);
                break;
            }

            return col;
        }

        /// <summary>
        /// Reads the solid solution id and its range definition id from the first
        /// SolidSolutionSummary row for the name. When several definitions share the name only one
        /// is taken, and null comes back when there is no row.
        /// </summary>
        private static SolidSoultionIds GetRequiredPyroxeneIds(IDbConnection c, IDbTransaction t,
            string solidSolutionName)
        {
            var sql =
                @"
select sss.SolidSolutionId, sss.SolidSolutionCompositionalRangeDefinitionId from  SolidSolutionSummary sss
where sss.solidSolutionName = @name
LIMIT 1;";

            SolidSoultionIds mids = null;
            using var command = c.CreateCommand();
            command.Transaction = t;
            command.CommandText = sql;
            command.Parameters.Add(new SQLiteParameter("@name", DbType.String) {Value = solidSolutionName});
            using var r = command.ExecuteReader();

            while (r.Read())
            {
                mids = new SolidSoultionIds
                {
                    SolidSolutionId = r.GetGuid(0),
                    SolidSolutionCompositionalRangeDefinitionId = r.GetGuid(1),
                };

                break;
            }

            return mids;
        }

        private static void CreateNewCompositionalRangeForSodiumPyroxene(IDbConnection c, IDbTransaction t,
            SolidSoultionIds ids, string colour)
        {
            // The new range's id comes from GuidUtility, which is given the range name Augite
            // rather than the solid solution name.
            var cid = GuidUtility.CreateSolidSolutionCompositionalRangeGuid("Augite");

            using var command = c.CreateCommand();
            command.Transaction = t;
            // EntireRangeFlag and Impossible are both written as 0, RangeStore gets a fixed list
            // of three strings, and the colour is the one copied from the 'All' range.
            command.CommandText = @"
INSERT INTO SolidSolutionCompositionalRange (Id,SolidSolutionCompositionalRangeDefinitionId,Name,Colour,RangeStore,EntireRangeFlag,Impossible) 
VALUES (@c0, @c1, @c2, @c3, @c4, @c5, @c6)";


            command.Parameters.Add(new SQLiteParameter("@c0", DbType.Guid) {Value = cid});
            command.Parameters.Add(
                new SQLiteParameter("@c1", DbType.Guid) {Value = ids.SolidSolutionCompositionalRangeDefinitionId});
            command.Parameters.Add(new SQLiteParameter("@c2", DbType.String) {Value = "Augite"});
            command.Parameters.Add(new SQLiteParameter("@c3", DbType.String) {Value = colour});
            command.Parameters.Add(
                new SQLiteParameter("@c4", DbType.String) {Value = @"[""40,69"",""60,69"",""50,87""]"});
            command.Parameters.Add(new SQLiteParameter("@c5", DbType.Int32) {Value = 0});
            command.Parameters.Add(new SQLiteParameter("@c6", DbType.Int32) {Value = 0});
            command.ExecuteNonQuery();
        }

        #endregion

        /// <summary>
        /// Carries the two ids read by GetRequiredPyroxeneIds into the insert step.
        /// </summary>
        private class SolidSoultionIds
        {
            public Guid SolidSolutionId;
            public Guid SolidSolutionCompositionalRangeDefinitionId;
        }

        #endregion

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
