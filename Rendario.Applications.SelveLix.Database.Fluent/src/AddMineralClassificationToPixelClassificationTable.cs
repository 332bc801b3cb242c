/*
 * Extends PixelClassifications with nullable columns for mineral composition, the dominant
 * mineral, a global position and a global region rectangle.
 */
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This version is lower than the spatial lookup migration's, so these columns exist before
    /// that table is created.
    /// </summary>
    [Migration(201806191331)]
    public class AddMineralClassificationToPixelClassificationTable : MeltetraMigration
    {
        public override void Up()
        {
            // Every column is nullable, so existing rows stay valid even though they have no
            // values for the new columns.
            Alter.Table("PixelClassifications")
                .AddColumn("CompositionStore").AsString().Nullable()
                .AddColumn("DominantMineral").AsGuid().Nullable()
                .AddColumn("DominantMineralType").AsInt16().Nullable()
                .AddColumn("GlobalPositionX").AsInt32().Nullable()
                .AddColumn("GlobalPositionY").AsInt32().Nullable()
                .AddColumn("GlobalRepresentedRegionBounds_MinX").AsInt32().Nullable()
                .AddColumn("GlobalRepresentedRegionBounds_MaxX").AsInt32().Nullable()
                .AddColumn("GlobalRepresentedRegionBounds_MinY").AsInt32().Nullable()
                .AddColumn("GlobalRepresentedRegionBounds_MaxY").AsInt32().Nullable();
        }
    }
}
