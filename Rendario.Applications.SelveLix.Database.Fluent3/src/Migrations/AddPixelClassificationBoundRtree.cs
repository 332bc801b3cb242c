/*
 * Creates an SQLite R*Tree virtual table of pixel-classification bounding boxes, fills it once
 * from the existing rows, and indexes MeasuredPointParticleLookup by Particle_Id. Each rtree id is
 * the rowid of the measuredPoints row whose Id matches the PixelClassifications row, so a box can
 * be joined back to its measured point. The commands run in array order.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202211302130, TransactionBehavior.None)]
    public class AddPixelClassificationBoundRtree : Migration
    {
        private string[] SqlCommands = new string[]
        {
            @"create virtual table PixelClassificationsBounds using rtree (
    id,
    minX,
    maxX,
    minY,
    maxY
    );",
            @"insert into PixelClassificationsBounds(id, minX, maxX, minY, maxY)
SELECT
    mp.rowid,
    pc.GlobalRepresentedREgionBounds_MinX,
    pc.GlobalRepresentedREgionBounds_MaxX,
    pc.GlobalRepresentedREgionBounds_MinY,
    pc.GlobalRepresentedREgionBounds_MaxY
FROM
    PixelClassifications pc
    JOIN measuredPoints mp on pc.Id = mp.Id;",
            @"CREATE INDEX IF NOT EXISTS 'IX_MPPL_ParticleID' on 'MeasuredPointParticleLookup'
(
'Particle_Id'
)",
        };
        public override void Up()
        {
            foreach (var item in SqlCommands)
            {
                Execute.Sql(item);
            }
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
