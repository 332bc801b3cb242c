using FluentMigrator;
using Newtonsoft.Json;
using Rendario.Applications.SelveLix.BasicTypes.XrayAnalysis;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202409021335)]
public class AddZafParamsToTileSetMigration: Migration
{
    public override void Up()
    {
        // Existing tile sets get the JSON of the empty parameter set, so reading the column never
        // finds a blank value.
        Alter.Table("TileSets").AddColumn("ZafParams").AsString().WithDefaultValue(JsonConvert.SerializeObject(ElementalQuantificationParameters.Empty)); // Add the new column with default value
    }

    public override void Down()
    {
        Delete.Column("ZafParams") // Remove the column if rolling back
            .FromTable("TileSets");
    }
}
