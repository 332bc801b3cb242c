/*
 * Rebuilds the reporting views over modal mineral records. It drops ColorModalMass and the old
 * ParticleSize, then creates views for per-particle mineral mass, elemental assay, mineral colour
 * and name lookup, grain size, particle size with percentages, unaggregated filter rows,
 * deportment keys and liberation. Several views join ModalMinRecords to Grains to find the
 * particle and to SumSpectrumMetadata to find the density that turns pixel area into weight. The
 * views are created in order, and ParticleLiberation reads ParticleSize, so ParticleLiberation
 * must come after it. Down throws.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201909260722)]
    public class ReportingFilters : MeltetraMigration
    {
        public override void Up()
        {
            // The mass figures that were in this view are recreated below as
            // ColorModalParticleMass, grouped per particle.
            Execute.Sql("DROP VIEW ColorModalMass");

            // Groups by particle and compositional range, which is exposed as MineralId, and sums
            // pixel area and area times density. For example, two records with areas 10 and 5 and
            // density 2 give MinParticleArea 15 and MinParticleWeight 30. MineralName is the
            // solid-solution name alone when the range is named 'All', and otherwise takes the
            // form 'solution - range'.
            Execute.Sql(
                @"CREATE VIEW ColorModalParticleMass AS
                SELECT  mmr.TileSetId, mmr.compositionalrangeid AS MineralId, Grains.ParticleId AS ParticleId,   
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
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId
				GROUP BY ParticleId, MineralID
                order by ParticleId");

            // Groups by tileset, particle and atomic number and sums area × density × the assay
            // Percentage for each matching range. Both the assay row and the density row must
            // share the modal record's tileset. For example, area 10, density 2 and Percentage 30
            // add 600.
            Execute.Sql(
                @"CREATE VIEW ElementalParticleAssay AS 
                SELECT cra.TileSet_Id as TileSetId, Grains.ParticleId AS ParticleId, cra.AtomicNumber, Sum(mmr.PixelArea * sumspectra.Density * cra.Percentage) AS ElementParticleWeight
                FROM CompositionalRangeAssay cra
                JOIN modalminrecords mmr ON cra.CompositionalRangeId = mmr.CompositionalRangeId AND cra.TileSet_Id = mmr.TileSetId
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId AND sumspectra.Tileset_Id = mmr.TileSetId
                JOIN grains ON grains.Id = mmr.GrainId
				GROUP BY TileSetId, ParticleId, AtomicNumber
				ORDER BY TileSetId, ParticleId, AtomicNumber");

            // Returns one row per compositional range with its colour and the same 'All'-based
            // display name, sorted by that name. It does not read modal records, so ranges with no
            // measurements still appear.
            Execute.Sql(@"CREATE VIEW ColorMinRecords AS  
                SELECT sscr.Id as MineralId, sscr.Colour as MineralColor,  
                            CASE sscr.Name 
                                WHEN 'All'  
                                    THEN ss.Name  
                                ELSE ss.Name || ' - ' || sscr.Name 
                            END MineralName
                FROM SolidSolutionCompositionalRange AS sscr
                JOIN SolidSolutionCompositionalRangeDefinition ssrd ON ssrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
                JOIN SolidSolution ss ON ss.Id = ssrd.SolidSolutionId
                ORDER BY MineralName");

            // Pairs each grain with the modal record that matches both the grain and the grain's
            // own compositional range. AreaMicronSq comes from GrainProperty.PixelArea, while
            // Weight uses the modal record's PixelArea times density.
            Execute.Sql(
                @"CREATE VIEW GrainSize AS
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
	                JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeId = sscr.Id");

            // A view must be dropped before a view with the same name can be created again below.
            Execute.Sql(@"Drop View ParticleSize");

            // ParticleModal gives the area and area × density of each modal record together with
            // its particle. Totals sums these over all rows with no tileset filter, so each
            // percentage is a share of the whole database. For example, a particle with 30 out of
            // 120 total area gets AreaPercent 25. Rows are ordered heaviest first.
            Execute.Sql(
                @"CREATE VIEW ParticleSize AS 
                WITH ParticleModal(ParticleId, CompositionalRangeId, AreaMicronSq, Density, Weight) AS 
                (SELECT Particles.Id as ParticleID, mmr.CompositionalRangeId, mmr.PixelArea AS AreaMicronSq, ssm.Density, mmr.PixelArea * ssm.Density AS Weight FROM ModalMinRecords mmr 
                JOIN Grains ON Grains.Id = mmr.GrainID 
                JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeID = mmr.CompositionalRangeID 
                JOIN Particles ON Particles.Id = Grains.ParticleId), Totals(TotalArea, TotalWeight) AS 
                (SELECT SUM(AreaMicronSq) AS TotalArea, SUM(Weight) AS TotalWeight FROM ParticleModal) 
                SELECT ParticleId, SUM(AreaMicronSq) AS AreaMicronSq, SUM(AreaMicronSq) / TotalArea * 100 AS AreaPercent, SUM(Weight) AS Weight, SUM(Weight) / TotalWeight * 100 AS WeightPercent FROM ParticleModal, Totals 
                GROUP BY ParticleId 
                ORDER BY Weight DESC");

            // Uses the same joins as ColorModalParticleMass but with no grouping, name or colour,
            // giving one row per modal record with its own area and weight.
            Execute.Sql(
                @"CREATE VIEW ParticleFilter AS 
                SELECT    mmr.TileSetId, mmr.compositionalrangeid AS MineralId, Grains.ParticleId AS ParticleId, 
                        mmr.PixelArea AS MinParticleArea, 
                        (mmr.PixelArea * sumspectra.Density) AS MinParticleWeight 
                FROM modalminrecords mmr               
                JOIN grains ON grains.Id = mmr.GrainId 
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId 
                ORDER BY ParticleId ");

            // Returns key-only rows that link each modal record to its grain, its mineral, its
            // particle and the particle's tileset, with no area or weight.
            Execute.Sql(
                @"CREATE VIEW ElementalParticleDeportment AS 
                SELECT p.TileSetId AS TileSetId, grains.ParticleId AS ParticleId, grains.Id as GrainId, mmr.CompositionalRangeId as MineralId
                FROM modalminrecords mmr 
                JOIN Grains ON Grains.Id = mmr.GrainId				
				JOIN Particles p ON p.Id = Grains.ParticleId");

            // Reads the ParticleSize view, so it must be created after that view, and takes its
            // liberation figures from ParticleMineralProperty. ParticleCount is the constant 1, so
            // summing it counts rows.
            Execute.Sql(
                @"CREATE VIEW ParticleLiberation AS
                SELECT TileSetId, ps.ParticleId, 	
		                pmp.CompositionalRangeId AS MineralId,
                                CASE (sscr.Name)
	                                WHEN 'All' then
		                                ss.Name
	                                ELSE ss.Name || ' - ' || sscr.Name
                                END as MineralName,
                LiberationArea, LiberationAreaCumulative, LiberationPerimeter, LiberationPerimeterCumulative, ps.AreaMicronSq as ParticleArea, Weight as ParticleWeight, 1 as ParticleCount
                FROM ParticleSize ps
                JOIN Particles p ON p.Id = ps.ParticleId
                JOIN ParticleMineralProperty pmp ON pmp.ParticleId = ps.ParticleId
                JOIN SolidSolutionCompositionalRange sscr ON sscr.Id = pmp.CompositionalRangeId
                JOIN SolidSolutionCompositionalRangeDefinition scd ON scd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
                JOIN SolidSolution ss ON ss.Id = scd.SolidSolutionId");
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
