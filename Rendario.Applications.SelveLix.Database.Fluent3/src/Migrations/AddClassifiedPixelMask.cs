/*
 * Adds columns to two tables. measuredpoints and pixelclassifications each gain generated Width
 * and Height columns, computed as the max bound minus the min bound. PixelClassifications also
 * gains a nullable blob column that starts as null.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202404141403)]
    public sealed class AddClassifiedPixelMask : FluentMigrator.Migration
    {
        public override void Up()
        {

            // The statements run one at a time in array order. The last one depends on nothing
            // added before it.
            foreach (var cmd in SqlCommands)
            {
                Execute.Sql(cmd);
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SQLite ignores case in table names, so PixelClassifications is the same table as
        /// pixelclassifications. Bounds MinX 10 and MaxX 42 give a Width of 32, not 33.
        /// </summary>
        readonly string[] SqlCommands = new string[]
        {
            "alter table measuredpoints add column Width INTEGER as (RepresentedRegionBounds_MaxX - RepresentedRegionBounds_MinX)",
            "alter table measuredpoints  add column Height INTEGER as (RepresentedRegionBounds_MaxY - RepresentedRegionBounds_MinY)",
            "alter table pixelclassifications add column Width INTEGER as (GlobalRepresentedRegionBounds_MaxX - GlobalRepresentedRegionBounds_MinX)",
            "alter table pixelclassifications add column Height INTEGER as (GlobalRepresentedRegionBounds_MaxY - GlobalRepresentedRegionBounds_MinY)",
            "alter table PixelClassifications add column RepresentedRegionMaskBitfieldLZ4 blob default null"
        };
    }
