/*
 * Extends XRayRecords with a binary region mask and four integer bounds columns, all nullable, so
 * existing rows simply hold nulls. Its higher version number makes it apply after the table
 * rebuild, and Down throws, blocking rollback.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201503161600)]
    public class AddXrayRepresentedRegion : Migration
    {
        public override void Up()
        {
            Alter.Table("XRayRecords")
                 .AddColumn("RepresentedRegionMask").AsBinary().Nullable()
                 .AddColumn("RepresentedRegionBounds_MinX").AsInt32().Nullable()
                 .AddColumn("RepresentedRegionBounds_MaxX").AsInt32().Nullable()
                 .AddColumn("RepresentedRegionBounds_MinY").AsInt32().Nullable()
                 .AddColumn("RepresentedRegionBounds_MaxY").AsInt32().Nullable();
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }

    }
}
