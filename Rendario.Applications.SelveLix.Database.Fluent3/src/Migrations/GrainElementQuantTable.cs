/*
 * Creates GrainElementQuant, which holds a weight percent per grain and element. It also adds a
 * view that attaches a mineral name to each row and an index on Id. Both Id and Element are marked
 * primary key, so the key is composite and each grain has at most one row per element.
 */
using System;
using System.Linq;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202202151537)]
    public class GrainElementQuantTable: Migration
    {
        public override void Up()
        {
            Create.Table("GrainElementQuant")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("Element").AsInt16().PrimaryKey().NotNullable()
                .WithColumn("WeightPercent").AsDouble().NotNullable();

            // Inner joins run from Grains through the compositional range and its definition to
            // the solid solution, so quant rows without that full chain are left out. MineralName
            // is the solid solution's name alone when the range is named 'All'. Otherwise the two
            // names are joined, e.g. X and Y give 'X - Y'.
            Execute.Sql( "CREATE VIEW GrainElementQuantView AS\r\n" +
                "\tSELECT geq.Id, geq.Element, geq.WeightPercent, \r\n" +
                "\t\t\tCASE ccr.NAME \r\n" +
                "\t\t\t\t\t WHEN 'All' THEN ss.NAME \r\n" +
                "\t\t\t\t\t ELSE ss.NAME \r\n" +
                "\t\t\t\t\t\t\t\t\t   || ' - '\r\n" +
                "\t\t\t\t\t\t\t\t\t   || ccr.NAME\r\n" +
                "\t\t\tEND MineralName\r\n" +
                "\tFROM GrainElementQuant geq\r\n" +
                "\tJOIN Grains g ON g.Id = geq.Id\r\n" +
                "\tJOIN solidsolutioncompositionalrange ccr ON g.compositionalrangeid = ccr.id\r\n" +
                "\tJOIN solidsolutioncompositionalrangedefinition crd ON crd.id = ccr.solidsolutioncompositionalrangedefinitionid\r\n" +
                "\tJOIN solidsolution ss ON ss.id = crd.solidsolutionid"
            );

            // Gives lookups by grain Id, such as the view's join to Grains, an index to use.
            Create.Index().OnTable("GrainElementQuant").OnColumn("Id").Ascending();
        }

        public override void Down()
        {
        }
    }
}
