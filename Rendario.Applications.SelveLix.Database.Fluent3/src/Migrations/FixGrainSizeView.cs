/*
 * Replaces the GrainSize and GrainSizeDominantMineralogy views by dropping and recreating them.
 * GrainSize computes each grain's weight on every query by summing pixel area times the density
 * from SumSpectrumMetadata. GrainSizeDominantMineralogy reads the weight stored in GrainProperty
 * instead. Both build the mineral name from the solid solution and the compositional range names.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202302222200)]
    public class FixGrainSizeView : Migration
    {
        /// <summary>
        /// Without IF EXISTS, SQLite raises an error when the view is missing, so this migration
        /// requires both views to exist already.
        /// </summary>
        private const string DropOldGrainSizeView = @"DROP VIEW GrainSize";
        private const string DropOldGrainSizeDominantMineralogy = @"DROP VIEW GrainSizeDominantMineralogy";
        
        /// <summary>
        /// ModalMinRecords is joined on both the grain and the grain's own compositional range, so
        /// only that range's rows count toward the weight. For example, two rows of 3 and 1 at
        /// density 2.5 give a weight of 10. A range named 'All' shows only the solid solution name,
        /// and any other range shows "solid solution - range". The inner join to
        /// SumSpectrumMetadata drops any grain whose range has no metadata for that tile set.
        /// </summary>
        private const string CreateGRainSizeView =
@"
--
-- Helper view to show the area and weight of all grains in the measurement,
-- factoring in sub-pixel mineral contributions to each grain when computing the weight,
-- and dynamically using the mineral density  from the SumSpectrumMetadata table
--
CREATE VIEW GrainSize AS
SELECT 
    mmr.TileSetId, 
    g.ParticleId, 
    g.Id as GrainId, 
    mmr.CompositionalRangeId as MineralId, 
    CASE (sscr.Name)
	    WHEN 'All' then
		    ss.Name
	    ELSE ss.Name || ' - ' || sscr.Name
    END as MineralName,
    gp.PixelArea AS AreaMicronSq, 
    sum(mmr.PixelArea * ssm.Density) AS Weight      -- note that we have to add all the sub-pixel contributions to get the actual weight
FROM GrainProperty gp     
JOIN Grains g ON gp.Id = g.Id    
JOIN ModalMinRecords mmr ON g.Id = mmr.GrainId AND g.CompositionalRangeId = mmr.CompositionalRangeId    
JOIN SolidSolutionCompositionalRange sscr on mmr.CompositionalRangeId = sscr.Id    
JOIN SolidSolutionCompositionalRangeDefinition sscrd ON sscrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId    
JOIN SolidSolution ss ON ss.Id = sscrd.SolidSolutionId    
JOIN SumSpectrumMetadata ssm ON ssm.CompositionalRangeId = sscr.Id and ssm.TileSet_Id = mmr.TileSetId
group by mmr.GrainId";
        
        /// <summary>
        /// This view has no grouping, and the TileSetId comes from the grain's particle rather than
        /// from ModalMinRecords.
        /// </summary>
        private const string CreateGrainSizeDominantMineralogy =
@"
--
-- This view is very similar to the 'GrainSize' but with one simplifying difference (for speed).
-- This view shows the grain weight as stored in the GrainProperty table, which is a snapshot of the weight.
-- If the user edits the density of a mineral and synchronises with the database then the weight in
-- the 'GrainSize' view will update, but 'GrainSizeDominantMineralogy' will not update.
--
-- But this view will execute much more quickly because it is not having to do a GROUPBY+SUM to get the
-- area/weight from the ModalMinRecords table. And the ModalMinRecords table is generally much larger than
-- the GrainProperty table, so this view takes less time to execute.
--
CREATE VIEW GrainSizeDominantMineralogy AS
SELECT p.TileSetId, g.ParticleId, g.Id as GrainId, g.CompositionalRangeId as MineralId,
    CASE (sscr.Name)
        WHEN 'All' then
            ss.Name
        ELSE ss.Name || ' - ' || sscr.Name
        END as MineralName,
    gp.PixelArea AS AreaMicronSq, gp.Weight AS Weight
FROM GrainProperty gp
JOIN Grains g ON gp.Id = g.Id
JOIN Particles p on g.ParticleId = p.Id
JOIN SolidSolutionCompositionalRange sscr on g.CompositionalRangeId = sscr.Id
JOIN SolidSolutionCompositionalRangeDefinition sscrd ON sscrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
JOIN SolidSolution ss ON ss.Id = sscrd.SolidSolutionId";
        
        /// <summary>
        /// Both views are dropped before they are created, because SQLite rejects CREATE VIEW when
        /// a view with that name already exists.
        /// </summary>
        public override void Up()
        {
            Execute.Sql(DropOldGrainSizeView);
            Execute.Sql(DropOldGrainSizeDominantMineralogy);
            Execute.Sql(CreateGRainSizeView);
            Execute.Sql(CreateGrainSizeDominantMineralogy);
        }

        /// <summary>
        /// Rolling back past this version raises NotSupportedException, so the earlier view
        /// definitions are not restored.
        /// </summary>
        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
