/*
 * Rebuilds six reporting views by dropping and recreating each one, then adds one new view. Each
 * mass figure is computed as pixel area multiplied by the density held in SumSpectrumMetadata for
 * the same compositional range and tile set. Mineral names come from joining the solid-solution
 * and compositional-range tables.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202001171526)]
    public class ReportDatabaseView : MeltetraMigration
    {
        public override void Up()
        {

            // DROP VIEW has no IF EXISTS here, so each view must already exist or the migration
            // fails.
            Execute.Sql(@"Drop View ColorModalParticleMass");

            // Groups records per particle and mineral, summing area and area × density. A range
            // named 'All' is shown as the solid-solution name alone; any other range is shown as
            // the solid-solution name, a dash, then the range name.
            Execute.Sql(@"CREATE VIEW ColorModalParticleMass AS 
                SELECT mmr.TileSetId, mmr.compositionalrangeid AS MineralId, Grains.ParticleId AS ParticleId,    
                        ccr.colour AS MineralColor,  
                        CASE ccr.NAME  
                                 WHEN 'All' THEN ss.NAME  
                                 ELSE ss.NAME  
                                                   || ' - ' 
                                                   || ccr.NAME 
                        END MineralName, 
                        Sum(mmr.PixelArea) as MinParticleArea, 
                        Sum(mmr.PixelArea * sumspectra.Density) AS MinParticleWeight 

                FROM modalminrecords mmr 
                JOIN solidsolutioncompositionalrange ccr ON mmr.compositionalrangeid = ccr.id 
                JOIN solidsolutioncompositionalrangedefinition crd ON crd.id = ccr.solidsolutioncompositionalrangedefinitionid 
                JOIN solidsolution ss ON ss.id = crd.solidsolutionid 
                JOIN grains ON grains.Id = mmr.GrainId  
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId and sumspectra.Tileset_Id = mmr.TilesetId 
                GROUP BY ParticleId, MineralID 
                order by ParticleId");

            Execute.Sql(@"Drop View ElementalParticleAssay");

            // Element weight per tile set, particle and atomic number is the sum of area × density
            // × the range's Percentage for that element; assay rows are matched on both range and
            // tile set.
            Execute.Sql(@"CREATE VIEW ElementalParticleAssay AS  
                SELECT cra.TileSet_Id as TileSetId, Grains.ParticleId AS ParticleId, cra.AtomicNumber, SUM(mmr.PixelArea * sumspectra.Density * cra.Percentage) AS ElementParticleWeight 
                FROM CompositionalRangeAssay cra 
                JOIN modalminrecords mmr ON cra.CompositionalRangeId = mmr.CompositionalRangeId and cra.TileSet_Id = mmr.TileSetId 
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId and mmr.TilesetId = sumspectra.TileSet_Id 
                JOIN grains ON grains.Id = mmr.GrainId 
                GROUP BY TileSetId, ParticleId, AtomicNumber 
                Order BY TilesetId, ParticleId, AtomicNumber");

            Execute.Sql(@"DROP VIEW GrainSize");

            // Not grouped, so each grain yields one row per matching record; the join also
            // requires the record's range to equal the grain's own range.
            Execute.Sql(@"CREATE VIEW GrainSize AS
                SELECT mmr.TileSetId, g.ParticleId, g.Id as GrainId, mmr.CompositionalRangeId as MineralId, 
	                CASE (sscr.Name)
		                WHEN 'All' then
			                ss.Name
		                ELSE ss.Name || ' - ' || sscr.Name
	                END as MineralName,
	                gp.PixelArea AS AreaMicronSq, mmr.PixelArea * ssm.Density AS Weight
	                FROM GrainProperty gp     
	                JOIN Grains g ON gp.Id = g.Id    
	                JOIN ModalMinRecords mmr ON g.Id = mmr.GrainId AND g.CompositionalRangeId = mmr.CompositionalRangeId    
	                JOIN SolidSolutionCompositionalRange sscr on mmr.CompositionalRangeId = sscr.Id    
	                JOIN SolidSolutionCompositionalRangeDefinition sscrd ON sscrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId    
	                JOIN SolidSolution ss ON ss.Id = sscrd.SolidSolutionId    
                    JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeId = sscr.Id and ssm.TileSet_Id = mmr.TileSetId");

            Execute.Sql(@"DROP VIEW ParticleFilter");

            // Also ungrouped, returning one row per modal record with its area and weight, for
            // filtering particles by mineral.
            Execute.Sql(@"CREATE VIEW ParticleFilter AS  
               SELECT    mmr.TileSetId, mmr.compositionalrangeid AS MineralId, Grains.ParticleId AS ParticleId,  
                         mmr.PixelArea AS MinParticleArea,  
                        (mmr.PixelArea * sumspectra.Density) AS MinParticleWeight  
                FROM modalminrecords mmr                
                JOIN grains ON grains.Id = mmr.GrainId  
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId  and sumspectra.Tileset_Id = mmr.TileSetId 
                ORDER BY ParticleId");

            Execute.Sql(@"DROP VIEW ParticleLiberation");

            // Takes particle totals from the ParticleSize view and attaches one row per mineral
            // property; the constant ParticleCount of 1 lets summing it count particles.
            Execute.Sql(@"CREATE VIEW ParticleLiberation AS 
                SELECT ps.TileSetId, ps.ParticleId,  
                pmp.CompositionalRangeId AS MineralId, 
                                CASE (sscr.Name) 
                                WHEN 'All' then 
                                ss.Name 
                                ELSE ss.Name || ' - ' || sscr.Name 
                                END as MineralName, 
                LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative, ps.AreaMicronSq as ParticleArea, Weight as ParticleWeight, 1 as ParticleCount 
                FROM ParticleSize ps 
                JOIN ParticleMineralProperty pmp ON pmp.ParticleId = ps.ParticleId 
                JOIN SolidSolutionCompositionalRange sscr ON sscr.Id = pmp.CompositionalRangeId 
                JOIN SolidSolutionCompositionalRangeDefinition scd ON scd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId 
                JOIN SolidSolution ss ON ss.Id = scd.SolidSolutionId");

            Execute.Sql(@"DROP VIEW ParticleSize");

            // Gives each particle's total area and area × density weight per tile set, ordered by
            // tile set and particle.
            Execute.Sql(@"CREATE VIEW ParticleSize AS 
                SELECT mmr.TileSetId, Particles.Id as ParticleId, SUM(mmr.PixelArea) AS AreaMicronSq, SUM(mmr.PixelArea * ssm.Density) AS Weight  
                FROM ModalMinRecords mmr  
                JOIN Grains ON Grains.Id = mmr.GrainID  
                JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeID = mmr.CompositionalRangeID and mmr.TileSetId = ssm.TileSet_Id 
                JOIN Particles ON Particles.Id = Grains.ParticleId 
                GROUP BY mmr.TileSetId, Particles.Id 
                ORDER BY mmr.TileSetId, Particles.Id, Weight DESC");

            // New view, so it is created without a drop. It pairs per-mineral totals from
            // ColorModalParticleMass with liberation values matched on both particle and
            // compositional range.
            Execute.Sql(@"CREATE VIEW MineralParticleLiberation AS 
                SELECT cmpm.TileSetId, cmpm.ParticleId, cmpm.MineralId, cmpm.MineralName, LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative, cmpm.MinParticleArea, cmpm.MinParticleWeight 
                FROM ColorModalParticleMass cmpm 
                JOIN ParticleMineralProperty pmp ON pmp.ParticleId = cmpm.ParticleId and pmp.CompositionalRangeId = cmpm.MineralId");
        }
    }
}
