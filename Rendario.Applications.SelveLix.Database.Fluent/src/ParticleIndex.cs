/*
 * Adds the composite index particlelookup on Particles, ordered as TileSetId and then the four
 * region-bound columns, so that lookups by tileset and bounding box can use it. Down is
 * unsupported.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201910230722)]
    public class ParticleIndex : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql(@"CREATE INDEX particlelookup ON Particles(TileSetId, RegionBounds_MinX, RegionBounds_MinY, RegionBounds_MaxX, RegionBounds_MaxY)");
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
