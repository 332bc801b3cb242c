/*
 * Adds a ParticleProperty table keyed by a particle's Id, giving each particle at most one area
 * value.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using FluentMigrator;
    using System;
    using System.Data;

    /// <summary>
    /// Sorts after 201805211400, so Particles exists before its Id is referenced.
    /// </summary>
    [Migration(201805301200)]
    public class ParticleProperties : MeltetraMigration
	{
        public override void Up()
        {
            MeltetraCreate.MeltetraTable("ParticleProperty")
                .WithColumn("Id").AsGuid().PrimaryKey()
                .SQLiteForeignKey("fk_Particles", null, "Particles", "Id").OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn("AreaMicronsSq").AsDouble()
                ;
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
