/*
 * Renames four series solid solutions to two-member names, for example Barite to Barite-Celestine.
 * It runs one UPDATE per dictionary entry, with the names spliced into the SQL text. Rows with
 * Series other than 1 are left alone, and so are rows whose name no longer matches the old one, so
 * a second run changes nothing. Down throws.
 */
using FluentMigrator;
using System;
using System.Collections.Generic;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202210091200, TransactionBehavior.None)]
    public class RenameBariteSolidSolutionName : Migration
    {
        private static Dictionary<string, string> SolidSolutionToRename = new Dictionary<string, string>
        {
            {
                "Barite", "Barite-Celestine"
            },
            {
                "Alunite", "Alunite-Jarosite"
            },
            {
                "Cobaltite", "Cobaltite-Gersdorffite"
            },
            {
                "Dolomite", "Dolomite-Ankerite"
            }
        };

        public override void Up()
        {            
            foreach (var item in SolidSolutionToRename)
            {
                var oldName = item.Key;
                var newName = item.Value;
                var sqlCommand = @"UPDATE SolidSolution SET Name = '" + newName + "' WHERE Name = '" + oldName + "' AND Series = 1";
                Execute.Sql(sqlCommand);
            }            
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
