/*
 * Migration that creates the ParticleSize view. Each modal record's area is multiplied by its
 * compositional range's density to give a weight, and area and weight are then summed per particle
 * through its grains, heaviest particle first. Down throws, so the view cannot be removed by this
 * migration.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;

    [FluentMigrator.Migration(201908051417)]
    public class AddParticleSizeDbView : MeltetraMigration
    {
        /// <summary>
        /// Totals always yields exactly one row, so the cross join with it leaves the per-particle
        /// sums unchanged; none of its columns are selected.
        /// </summary>
        private const string CreateSql =
            @"CREATE VIEW ParticleSize AS
WITH
	ParticleModal(ParticleId, CompositionalRangeId, AreaMicronSq, Density, Weight) AS
		(SELECT Particles.Id as ParticleID, mmr.CompositionalRangeId, mmr.AreaMicronSq, ssm.Density, mmr.AreaMicronSq * ssm.Density AS Weight FROM ModalMinRecords mmr
		JOIN Grains ON Grains.Id = mmr.GrainID
		JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeID = mmr.CompositionalRangeID
		JOIN Particles ON Particles.Id = Grains.ParticleId),
	Totals(TotalArea, TotalWeight) AS
		(SELECT SUM(AreaMicronSq) AS TotalArea, SUM(Weight) AS TotalWeight FROM
			ParticleModal)
			
	SELECT ParticleId, SUM(AreaMicronSq) AS AreaMicronSq, SUM(Weight) AS Weight FROM 
	ParticleModal, Totals
	GROUP BY ParticleId
	ORDER BY Weight DESC";

        public override void Up()
        {
            Execute.Sql(CreateSql);
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
