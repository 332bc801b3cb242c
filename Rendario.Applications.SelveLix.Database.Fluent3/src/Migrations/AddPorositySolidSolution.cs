/*
 * Registers porosity as a solid solution, but only if the porosity class category exists;
 * otherwise it does nothing. The four inserts run in order, and each after the first references an
 * id written by the one before: the solid solution, its link to the porosity mineral, a range
 * definition, and a single range. All ids are fixed BusinessConstants values, so running the
 * inserts against existing rows with those ids would clash on the same keys.
 */
using FluentMigrator;
using System;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Welteren.Utils.Common.Collections;
using SolidSolutionCompositionalRange = Rendario.Applications.SelveLix.BasicTypes.Models.CompositionalRange;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

    [Migration(202404232045)]
    public sealed class AddPorositySolidSolution : FluentMigrator.Migration
{
        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                // The check looks for the class category that AddPorosityAsMineral inserts with
                // PorosityCategoryClassId.
                if (ExistsPorosityCategory(c, t))
                {
                    InsertSolidSolutionForPorosity(c, t, "Porosity");
                    InsertSolidSolutionMinerals(c, t);
                    InsertSolidSolutionCompositionalRangeDefinition(c, t);
                    InsertSolidSolutionCompositionalRange(c, t);
                }
            });
        }

        /// <summary>
        /// Creates the solid solution row, tied to the class-level porosity category. Series is
        /// fixed at 0. The only caller passes "Porosity" as the name.
        /// </summary>
        private static void InsertSolidSolutionForPorosity(IDbConnection c, IDbTransaction t, string solidSolutionName)
        {
            // Column names come from nameof on the model types, so renaming those properties
            // changes the SQL. Category becomes Category_Id here.
            var sqlCommand =
                $@"INSERT INTO {nameof(SolidSolution)} ({nameof(SolidSolution.Id)}
									,{nameof(SolidSolution.Name)}
									,{nameof(SolidSolution.Category)}_Id
						 			,{nameof(SolidSolution.Series)}
									) VALUES (@Id, @Name, @CategoryId, 0)";

            using var cmd = c.CreateCommand();
            cmd.Transaction = t;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = BusinessConstants.Porosity_SolidSolutionId });
            cmd.Parameters.Add(new SQLiteParameter("@Name", DbType.String) { Value = solidSolutionName });
            cmd.Parameters.Add(new SQLiteParameter("@CategoryId", DbType.Guid) { Value = BusinessConstants.PorosityCategoryClassId });
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// The join row links the solid solution to the porosity mineral. Both ids must already
        /// exist from earlier inserts.
        /// </summary>
        private static void InsertSolidSolutionMinerals(IDbConnection c, IDbTransaction t)
        {
            var sqlCommand =
                $@"INSERT INTO SolidSolutionMinerals ({nameof(SolidSolution)}_Id,{nameof(Mineral)}_Id) VALUES (@SolidSolutionId, @MineralId)";

            using var cmd = c.CreateCommand();
            cmd.Transaction = t;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@SolidSolutionId", DbType.Guid)
                { Value = BusinessConstants.Porosity_SolidSolutionId });
            cmd.Parameters.Add(new SQLiteParameter("@MineralId", DbType.Guid)
                { Value = BusinessConstants.PorosityMineralId });
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds the range definition owned by the new solid solution.
        /// </summary>
        private void InsertSolidSolutionCompositionalRangeDefinition(IDbConnection c, IDbTransaction t)
        {
            // This foreign-key column is named SolidSolutionId, with no underscore, unlike the
            // Category_Id and Mineral_Id columns in the other inserts.
            var sqlCommand =
                $@"INSERT INTO {nameof(SolidSolutionCompositionalRangeDefinition)} ({nameof(SolidSolutionCompositionalRangeDefinition.Id)},{nameof(SolidSolutionCompositionalRangeDefinition.SolidSolution)}Id) VALUES (@Id, @SolidSolutionId)";

            using var cmd = c.CreateCommand();
            cmd.Transaction = t;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid)
                { Value = BusinessConstants.Porosity_SolidSolutionCompositionalRangeDefinitionId });
            cmd.Parameters.Add(new SQLiteParameter("@SolidSolutionId", DbType.Guid)
                { Value = BusinessConstants.Porosity_SolidSolutionId });
            cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Adds one range named 'All' under the definition. EntireRangeFlag is 1 and Impossible is
        /// 0, so it spans the whole range, and it gets a fixed ARGB colour.
        /// </summary>
        private void InsertSolidSolutionCompositionalRange(IDbConnection c, IDbTransaction t)
        {
            // The table name comes from the CompositionalRange type through the
            // SolidSolutionCompositionalRange alias at the top of the file.
            string sqlCommand = $@"
INSERT INTO {nameof(SolidSolutionCompositionalRange)} 
    ({nameof(SolidSolutionCompositionalRange.Id)},{nameof(SolidSolutionCompositionalRange.SolidSolutionCompositionalRangeDefinition)}Id,{nameof(SolidSolutionCompositionalRange.Name)},{nameof(SolidSolutionCompositionalRange.EntireRangeFlag)},{nameof(SolidSolutionCompositionalRange.Impossible)},{nameof(SolidSolutionCompositionalRange.Colour)}) 
VALUES 
    (@Id, @SolidSolutionCompositionalRangeDefinitionId,'All', 1, 0, '#FFB9CDE5');";

            using var cmd = c.CreateCommand();
            cmd.Transaction = t;
            cmd.CommandText = sqlCommand;
            cmd.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid) { Value = BusinessConstants.Porosity_CompositionalRangeId });
            cmd.Parameters.Add(new SQLiteParameter("@SolidSolutionCompositionalRangeDefinitionId", DbType.Guid)
            { Value = BusinessConstants.Porosity_SolidSolutionCompositionalRangeDefinitionId });
            
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Returns true when a Category row with the porosity class id is found, and false when the
        /// query returns no rows.
        /// </summary>
        private bool ExistsPorosityCategory(IDbConnection connection, IDbTransaction transaction)
        {
            var selectCommand =
                $@"SELECT Id FROM Category WHERE Category.id = @categoryIdClass LIMIT 1";

            using var cmd = connection.CreateCommand();
            cmd.CommandText = selectCommand;
            cmd.Transaction = transaction;
            cmd.Parameters.Add(new SQLiteParameter("@categoryIdClass", DbType.Guid)
                { Value = BusinessConstants.PorosityCategoryClassId });
            using IDataReader reader = cmd.ExecuteReader();
            while (reader.Read())
            {
                // LIMIT 1 means at most one row. Any non-empty Guid there counts as existing.
                return reader.GetGuid(0) != Guid.Empty;
            }

            return false;
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
