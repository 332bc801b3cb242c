/*
 * Creates ParticleFragmentPorosity, whose Id is both its primary key and a foreign key to
 * ParticleFragments. Each fragment can therefore have at most one row, holding an optional mask
 * blob that defaults to null.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202404171237)]
    public sealed class AddParticleFragmentPorosityMask : FluentMigrator.Migration
    {
        public override void Up()
        {
            Create.Table("ParticleFragmentPorosity")
                .WithColumn("Id").AsGuid().NotNullable().PrimaryKey().ForeignKey("ParticleFragments", "Id")
                .WithColumn("RepresentedRegionMaskBitfieldLZ4").AsBinary().Nullable().WithDefaultValue(null);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
