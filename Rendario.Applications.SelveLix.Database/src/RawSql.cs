using System.Linq;
using System.Text;

namespace Rendario.Applications.SelveLix.Database
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;

    public class RawSql
    {
        public const string DeletePixelClassificationsLookupForTileset = @"WITH temp (Id) AS
(SELECT pc.Id
FROM PixelClassifications pc
INNER JOIN MeasuredPoints mp ON pc.Id = mp.Id
WHERE mp.TileSetId = @TileSetId)
DELETE FROM PixelClassificationSpatialLookup
WHERE MeasuredPoint_Id in (select Id from temp);";

        public const string DeletePixelClassificationsForTileset = @"WITH temp (Id) AS
(SELECT pc.Id
FROM PixelClassifications pc
INNER JOIN MeasuredPoints mp ON pc.Id = mp.Id
WHERE mp.TileSetId = @TileSetId)
DELETE FROM PixelClassifications
WHERE Id in (select Id from temp);";

        /// <summary>
        /// These unconditional deletes empty each table completely; none of them filters by tile
        /// set.
        /// </summary>
        public const string DeleteTilesetMetadata = @"DELETE FROM TilesetMetadata";
        public static string DeleteAllGrainProperties => @"DELETE FROM GrainProperty";

        public static string DeleteSecondaryLists => @"DELETE FROM ReportingSecondaryList";

        public static string DeleteParticleFragmentPorosity => @"DELETE FROM ParticleFragmentPorosity";

        public static string DeleteReportingGroupEntries => @"DELETE FROM ReportingGroupEntry";

        public static string DeleteReportingGroups => @"DELETE FROM ReportingGroup";

        public const string DeleteAllCompositionalRangeDeportment = @"DELETE FROM CompositionalRangeDeportment";

        public const string DeleteAllCompositionalRangeAssay = "DELETE FROM CompositionalRangeAssay";

        public const string DeleteAllSumSpectra = "DELETE FROM SumSpectrumMetadata";

        public const string DeleteAllPixelClassifications = "DELETE FROM PixelClassifications";

        public const string DeleteAllPixelClassificationsLookup = "DELETE FROM PixelClassificationSpatialLookup";

        public const string DeleteAllMeasurePointParticleLookup = @"DELETE FROM MeasuredPointParticleLookup";
        public const string DeleteAllGrains = @"DELETE FROM Grains";
        public const string DeleteAllGrainElementQuant = @"DELETE FROM GrainElementQuant";
        public static string DeleteAllGrainAssociations => @"DELETE FROM GrainAssociations";
        public static string DeleteAllReportingGroupEntries => @"DELETE FROM ReportingGroupEntry";
        public static string DeleteAllReportingGroups => @"DELETE FROM ReportingGroup";
        public const string DeleteAllGrainModalMinRecords = @"DELETE FROM ModalMinRecords";
        public const string DeleteAllParticleProperties = @"DELETE FROM ParticleProperty";
        public const string DeleteAllParticleFragments = @"DELETE FROM ParticleFragments";
        /// <summary>
        /// Unlike its neighbours, this is a static field rather than a constant or a read-only
        /// property.
        /// </summary>
        public static string DeleteAllParticleMineralProperties = @"DELETE FROM ParticleMineralProperty";
        public const string DeleteAllParticles = @"DELETE FROM Particles";
        /// <summary>
        /// SQLite ignores changes to foreign_keys while a transaction is open, so this and its
        /// counterpart below only take effect when run outside one.
        /// </summary>
        public static string DisableForeignKeyConstraintForSqlite => @"PRAGMA foreign_keys = OFF";

        public static string EnableForeignKeyConstraintForSqlite => @"PRAGMA foreign_keys = ON";

        public static string DisableSqliteAutoVacuum => @"PRAGMA auto_vacuum = NONE";

        /// <summary>
        /// Returns exactly the same text as DeleteAllGrainModalMinRecords, so both clear
        /// ModalMinRecords.
        /// </summary>
        public static string DeleteModalMinRecords => DeleteAllGrainModalMinRecords;

        public static string DeleteModalMinRoiRecords => @"DELETE FROM ModalMinRoiRecords";

        public static string DeleteParticleCompositionProperty => @"DELETE FROM ParticleCompositionProperty";

        public static string DeleteFromSolidSolutionCompositionalRangeDefinition =>
            @"DELETE FROM SolidSolutionCompositionalRangeDefinition";

        public static string DeleteFromSolidSolution => @"DELETE FROM SolidSolution";

        public static string DeleteFromSolidSolutionCompositionalRange => @"DELETE FROM SolidSolutionCompositionalRange";

        public static string DeleteFromSolidSolutionMinerals => @"DELETE FROM SolidSolutionMinerals";

        public static string DeleteFRomMinerals => @"DELETE FROM Mineral";

        public static string DeleteFRomMineralProperty => @"DELETE FROM MineralProperty";

        public static string DeleteFRomMineralReferenceSpectra => @"DELETE FROM MineralReferenceSpectra";

        public static string DeleteFromMineralComponent => @"DELETE FROM MineralComponent";

        public static string DeleteFromMineralCategories => @"DELETE FROM MineralCategories";

        public static string DeleteFromRuleSet => @"DELETE FROM RuleSet";

        public static string DeleteFromRecipe => @"DELETE FROM Recipe";

        public static string DeleteFromCategory => @"DELETE FROM Category";

        public static string DeleteFromPalette => @"DELETE FROM Palette";

        [Obsolete]
        public static string EnableWriteAheadLog => @"PRAGMA journal_mode = WAL";

        public static string EnableDeleteJournal => @"PRAGMA journal_mode = DELETE";

        public static string UseSynchronousDatabaseCommit => @"PRAGMA synchronous = NORMAL";

        /// <summary>
        /// The new page size is only applied to an existing database when it is rebuilt. For that
        /// reason CompactDatabaseCommands issues it before VACUUM.
        /// </summary>
        public static string PageSize64k => @"PRAGMA page_size = 65536";

        /// <summary>
        /// Keeps only results whose descriptor is named BSE. If no BSE descriptor exists, the
        /// subquery yields NULL, the comparison with NULL is never true, and nothing is deleted at
        /// all.
        /// </summary>
        public static string DeleteTileSetsResultsExceptBseHistogram => @"DELETE FROM TilesetResults WHERE PropertyDescriptor_Id <> (SELECT Id FROM PropertyDescriptor WHERE Name = 'BSE')";

        /// <summary>
        /// The table name is appended exactly as given, with no quoting. The caller must pass a
        /// name that is valid SQL at that position.
        /// </summary>
        public static string DeleteTableContents(string table) => @"DELETE FROM " + table;

        /// <summary>
        /// The index name is appended exactly as given, with no quoting, in the same way as
        /// DeleteTableContents.
        /// </summary>
        public static string RebuildIndex(string indexName) => @"REINDEX " + indexName;

        public static string CompactDatabase => @"VACUUM";

        /// <summary>
        /// Builds a new array on each access. The order matters: the page size is set, VACUUM
        /// rebuilds the file with that size, and then the journal mode is set to DELETE.
        /// </summary>
        public static IReadOnlyCollection<string> CompactDatabaseCommands => new string[] { PageSize64k, CompactDatabase, EnableDeleteJournal };

        public const string FindAllTableNames = @"select name from sqlite_master where type='table'";

        public const string FindAllViews = @"SELECT name FROM sqlite_master WHERE type='view'";

        public const string FindAllIndexes = @"SELECT name FROM sqlite_master where type='index'";

        /// <summary>
        /// Grouping on tile and position collapses points that share all four coordinates into one
        /// lookup row. For such a group, SQLite takes the bare Id column from one of the grouped
        /// rows.
        /// </summary>
        public static string GenerateMeasuredPointIndex() => @"INSERT INTO MeasuredPointSpatialLookup (TileX, TileY, PositionX, PositionY, MeasuredPoint_Id)
                    SELECT TileX, TileY, PositionX, PositionY, Id
                    FROM MeasuredPoints
                    GROUP BY TileX, TileY, PositionX, PositionY;";

        /// <summary>
        /// Writes each byte as two lowercase hex digits; for example, bytes 0x0A and 0xFF give
        /// "0aff". The result is used inside X'...' blob literals. Guid bytes arrive in
        /// Guid.ToByteArray order, which for the first eight bytes differs from the Guid's text
        /// form. A null array throws when its Length is read.
        /// </summary>
        public static string ByteArrayToString(byte[] ba)
        {
            StringBuilder hex = new StringBuilder(ba.Length * 2);
            foreach (byte b in ba)
            {
                hex.AppendFormat("{0:x2}", b);
            }

            return hex.ToString();
        }

        public static string DeleteAllMeasuredPoints => @"DELETE FROM MeasuredPoints";

        public static string DeleteAllMeasuredPointSpatialLookup => @"DELETE FROM MeasuredPointSpatialLookup";

        public static string DeleteAllElementalClassification => "DELETE FROM ElementalClassificationRecords";

        /// <summary>
        /// Two statements in order. The histogram ids are read from TileSetResults, so the
        /// histograms must be deleted before the TileSetResults rows that point to them.
        /// </summary>
        public static string DeletaAllElementHistograms => @"
-- delete the histograms and the TileSetResults reference to it
DELETE FROM HISTOGRAM WHERE ID IN (SELECT Histogram_Id FROM TileSetResults WHERE AtomicNumber is not NULL);
DELETE FROM TileSetResults WHERE AtomicNumber is not NULL;";

        public static string ParticleLiberation => @"SELECT pl.TilesetId, ts.Description, pl.ParticleId, pl.MineralId, pl.MineralName, pl.LiberationArea, pl.ParticleWeight, ssm.Density AS MineralDensity, pp.PixelArea AS ParticleArea, pp.PerimeterLength AS ParticlePerimeter
FROM ParticleLiberation pl
JOIN TileSets ts ON ts.Id = pl.TilesetId
JOIN SumSpectrumMetadata ssm on pl.MineralId = ssm.CompositionalRangeId AND ssm.Tileset_Id = pl.TilesetId
JOIN ParticleProperty pp on pp.Id = pl.ParticleId
ORDER BY TilesetId, ParticleId, MineralId, LiberationArea";

        /// <summary>
        /// Unlike ParticleLiberation, this also returns perimeter and area from ParticleLiberation.
        /// It orders each tile set's particles from largest area including voids downwards.
        /// </summary>
        public static string ParticleLiberationReplacement =>
            @"SELECT pl.TilesetId, ts.Description, pl.ParticleId, pl.MineralId, pl.MineralName, pl.LiberationArea, pl.LiberationPerimeter, pl.ParticleWeight, ssm.Density AS MineralDensity, pp.PixelArea AS ParticleAreaIncludingVoids, pp.PerimeterLength AS ParticlePerimeter, pl.ParticleArea, pl.ParticleWeight
FROM ParticleLiberation pl
JOIN TileSets ts ON ts.Id = pl.TilesetId
JOIN SumSpectrumMetadata ssm on pl.MineralId = ssm.CompositionalRangeId AND ssm.Tileset_Id = pl.TilesetId
JOIN ParticleProperty pp on pp.Id = pl.ParticleId
ORDER BY TilesetId, ParticleAreaIncludingVoids DESC, ParticleId, MineralId";

        /// <summary>
        /// Accepts a threshold from 0 to 1 inclusive and throws outside that range. The filter uses
        /// 1 minus the threshold; for example, 0.9 becomes roughly 0.1, so only rows with
        /// LiberationAreaCumulative above that value are kept. The inner query sums grain pixel
        /// area per tile set, particle and mineral, and multiplies it by that mineral's density to
        /// give MineralWeight. Invariant culture keeps the decimal separator a dot whatever the
        /// thread culture is, so the SQL always parses.
        /// </summary>
        public static string ParticleLocking(double lockingThreshold)
        {
            if (lockingThreshold < 0 || lockingThreshold > 1)
            {
                throw new ArgumentOutOfRangeException("The locking threshold must reside between 0-1 (inclusive), and typically would be something like 0.9");
            }

            var lockingThresholdValue = 1 - lockingThreshold;
            return string.Format(CultureInfo.InvariantCulture, @"SELECT pl.TileSetId, pl.ParticleId, MineralId, MineralName, pmw.MineralWeight FROM ParticleLiberation pl
JOIN
(
SELECT p.TilesetId, g.ParticleId, g.CompositionalRangeId, Sum(gp.PixelArea) AS MineralArea, meta.Density, Sum(gp.PixelArea) * meta.Density AS MineralWeight FROM Grains g
JOIN Particles p ON g.ParticleId = p.Id
JOIN GrainProperty gp ON gp.Id = g.Id
JOIN SumSpectrumMetadata meta ON meta.Tileset_Id = p.TilesetId AND meta.CompositionalRangeId = g.CompositionalRangeId
GROUP BY p.TilesetId, g.ParticleId, g.CompositionalRangeId
) pmw ON pl.ParticleId = pmw.ParticleId AND pl.MineralId = pmw.CompositionalRangeId
WHERE LiberationAreaCumulative > {0}
ORDER BY pl.TileSetId, pl.ParticleId", lockingThresholdValue);
        }

        /// <summary>
        /// Rebuilt on each access. It matches points whose dominant range is the Unclassified
        /// range's Id, written as a hex blob literal.
        /// </summary>
        public static string FindUnclassifiedPoints => string.Format(@"SELECT mpsl.TileX,
                         mpsl.TileY,
                         mp.RepresentedRegionBounds_MinX,
                         mp.RepresentedRegionBounds_MaxX,
                         mp.RepresentedRegionBounds_MinY,
                         mp.RepresentedRegionBounds_MaxY
                  FROM MeasuredPointSpatialLookup mpsl
                  INNER JOIN PixelClassifications pc ON mpsl.MeasuredPoint_Id = pc.Id
                  INNER JOIN MeasuredPoints mp ON mp.Id = mpsl.MeasuredPoint_Id
                  WHERE pc.DominantCompositionalRangeId = X'{0}';", ByteArrayToString(SolidSolutionCompositionalRangeId.Unclassified.CompositionalRange.Id.ToByteArray()));

        public static string CountReferenceMineralSpectraWithNullLivetime => @"SELECT COUNT(Id) From MineralReferenceSpectra WHERE LiveTime is NULL";

        public static string CountMineralsWithoutMnFwhm => "SELECT COUNT(id) From MineralReferenceSpectra ms WHERE ms.MnFWHMKv is NULL";


        public static string CountElementsWithoutMnFwhm => "SELECT COUNT(id) From ElementReferenceSpectra es WHERE es.MnFWHMKv is NULL";

        public static string NormalizedSql => @"
SELECT 
    pc.CountRate, 
    pc.GlobalRepresentedRegionBounds_MinX, 
    pc.GlobalRepresentedRegionBounds_MinY, 
    pc.GlobalRepresentedRegionBounds_MaxX, 
    pc.GlobalRepresentedRegionBounds_MaxY, 
    pc.RepresentedRegionMaskBitfieldLZ4 
FROM PixelClassifications pc";

        /// <summary>
        /// Doubling single quotes keeps the name inside its SQL string literal; for example, Fe'Ox
        /// becomes 'Fe''Ox'. A null name interpolates as empty text, so the filter then compares
        /// against ''. The JOIN to ReportingSecondaryList has no ON clause, so it only narrows the
        /// result through the WHERE on DisplayName.
        /// </summary>
        public static string ModalMineralogyWithGrouping(string secondaryListGroupName) => $@"SELECT TileSetId, sl.DisplayName as SecondaryList, rg.DisplayName as ReportingGroup, rg.Colour as GroupColour, Sum(MinParticleWeight) AS MineralWeight FROM ColorModalParticleMass modalmass
JOIN ReportingSecondaryList sl
JOIN ReportingGroup rg ON rg.ReportingSecondaryListId = sl.Id
JOIN ReportingGroupEntry groupentry ON groupentry.ReportingGroupId = rg.Id AND groupEntry.SolidSolutionCompositionalRangeId = modalmass.MineralId
WHERE sl.DisplayName= '{secondaryListGroupName?.Replace("'", "''")}'
GROUP BY rg.Id ORDER BY ReportingGroup";

        /// <summary>
        /// As above, but grouped per survey, sample and size fraction. Each summed mass is scaled
        /// by its tile set's SizeFractionWeight.
        /// </summary>
        public static string ModalMineralogyBySizeFractionWithGrouping(string secondaryListGroupName) => $@"SELECT Survey, Sample, SizeFraction, sl.DisplayName as SecondaryList, rg.DisplayName as ReportingGroup, rg.Colour as GroupColour, Sum(MinParticleWeight) * ts.SizeFractionWeight AS MineralWeight FROM ColorModalParticleMass modalmass
JOIN TileSets ts ON modalmass.TileSetId = ts.Id
JOIN ReportingSecondaryList sl
JOIN ReportingGroup rg ON rg.ReportingSecondaryListId = sl.Id
JOIN ReportingGroupEntry groupentry ON groupentry.ReportingGroupId = rg.Id AND groupEntry.SolidSolutionCompositionalRangeId = modalmass.MineralId
WHERE sl.DisplayName= '{secondaryListGroupName?.Replace("'", "''")}'
GROUP BY Survey, Sample, SizeFraction, rg.Id
ORDER BY Survey, Sample, SizeFraction, ReportingGroup";

        /// <summary>
        /// Labels each mineral as the solid solution name followed by " - " and the compositional
        /// range name. Masses are scaled by SizeFractionWeight.
        /// </summary>
        public static string ModalMineralogyBySizeFraction => @"SELECT Survey, Sample, SizeFraction, ss.Name || ' - ' || sscr.Name, sscr.Colour as MineralColour, Sum(MinParticleWeight) * ts.SizeFractionWeight AS MineralWeight FROM ColorModalParticleMass modalmass
JOIN SolidSolutionCompositionalRange sscr ON sscr.Id = MineralId
JOIN SolidSolutionCompositionalRangeDefinition def ON def.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
JOIN SolidSolution ss ON ss.Id = def.SolidSolutionId
JOIN TileSets ts ON modalmass.TileSetId = ts.Id
GROUP BY Survey, Sample, SizeFraction, MineralId
ORDER BY Survey, Sample, SizeFraction, MineralId";

        public static string AssayPerSizeFraction => @"SELECT Survey, Sample, SizeFraction, AtomicNumber, Sum(ElementParticleWeight) * ts.SizeFractionWeight AS ElementWeight FROM ElementalParticleAssay assay
JOIN TileSets ts ON assay.TileSetId = ts.Id
GROUP BY Survey, Sample, SizeFraction, AtomicNumber
ORDER BY Survey, Sample, SizeFraction, AtomicNumber";

        /// <summary>
        /// int.MaxValue means no ordering and no limit. Any other value returns the largest
        /// particles first; for example, 100 adds "ORDER BY ParticleAreaIncludingVoids DESC" and
        /// "LIMIT 100". Only particles with a null Status are returned.
        /// </summary>
        public static string GetAllParticlesForTileset(Guid tilesetId, int maxParticles)
        {
            string orderByClause;
            string limit;
            if (maxParticles == int.MaxValue)
            {
                orderByClause = limit = string.Empty;
            }
            else
            {
                orderByClause = "ORDER BY ParticleAreaIncludingVoids DESC";
                limit = $"LIMIT {maxParticles}";
            }

            return $@"
SELECT p.Id, pp.PixelArea as ParticleAreaIncludingVoids, pp.PerimeterLength, pcp.Density, pcp.Weight FROM Particles p
JOIN ParticleProperty pp on p.Id = pp.id
JOIN ParticleCompositionProperty pcp on pcp.id = p.id
WHERE p.TileSetId = X'{ByteArrayToString(tilesetId.ToByteArray())}' and p.Status is null 
{orderByClause}
{limit}";
        }

        /// <summary>
        /// Returns one row per particle fragment. Rows of one particle stay adjacent because they
        /// are ordered by particle Id.
        /// </summary>
        public static string GetAllParticles(int maxParticles, bool withCompositionalData = false)
        {
            var byAreaTemplate =
                @"SELECT 
    p.Id, 
    p.TilesetId,
    p.RegionBounds_MinX,
    p.RegionBounds_MinY,
    p.RegionBounds_MaxX,
    p.RegionBounds_MaxY,
    pp.PixelArea as PixelAreaIncludingInternalPorosity,
    pp.GreensArea,
    pp.PerimeterLength,
    pp.ESD,
    pp.MaximumInscribedCircleDiameterMicrons,
    pp.Perimeter,
    pp.ConvexHull,
    pp.StageCentroidX,
    pp.StageCentroidY,
    pf.Id,
    pf.RegionBounds_MinX,
    pf.RegionBounds_MinY,
    pf.RegionBounds_MaxX,
    pf.RegionBounds_MaxY,
    pf.BseCompression,
    pf.BSE,
-- note that we select both the Id and Mask from the particle porosity fragment so that we can test whether the LEFT JOIN below actually returned data
    pfp.Id AS PorosityFragmentId,
    pfp.RepresentedRegionMaskBitfieldLZ4
FROM
    Particles p
JOIN
    ParticleProperty pp on p.Id = pp.id
JOIN 
    ParticleFragments pf on p.Id = pf.ParticleId
LEFT JOIN 
    ParticleFragmentPorosity pfp on pfp.Id = pf.Id ";

            // This optional join is an inner join, so when it is requested, particles without a
            // ParticleCompositionProperty row drop out. The trailing spaces in each fragment keep
            // the appended clauses apart.
            if (withCompositionalData)
            {
                var compositionalClause = "JOIN ParticleCompositionProperty pcp on pcp.Id = p.Id ";
                byAreaTemplate += compositionalClause;
            }

            byAreaTemplate += " ORDER BY p.Id, pp.PixelArea DESC";

            return byAreaTemplate;
        }

        /// <summary>
        /// Only grains of particles with a null Status are returned, matching the particle filter
        /// in GetAllParticlesForTileset.
        /// </summary>
        public static string GetAllGrains => @"
SELECT g.Id, g.CompositionalRangeId, gp.PixelArea, gp.PerimeterLength, g.ParticleId FROM Grains g
JOIN GrainProperty gp on g.Id = gp.id
JOIN Particles p on g.ParticleId = p.Id
WHERE p.Status is null;";

        /// <summary>
        /// A range named 'All' is shown by its solid solution name alone; any other range is shown
        /// as "solid solution - range".
        /// </summary>
        public static string GetMineralDensities => @"
SELECT ssm.CompositionalRangeId AS MineralId, 
    CASE (sscr.Name) 
    WHEN 'All' then 
    ss.Name 
    ELSE ss.Name || ' - ' || sscr.Name 
    END as MineralName, ssm.Density as MineralDensity
FROM SolidSolution ss
JOIN SolidSolutionCompositionalRangeDefinition scd ON ss.Id = scd.SolidSolutionId
JOIN SolidSolutionCompositionalRange sscr ON sscr.SolidSolutionCompositionalRangeDefinitionId = scd.Id
JOIN SumSpectrumMetadata ssm on ssm.CompositionalRangeId = sscr.Id
ORDER BY MineralName";

        public static string GetAllGrainAssociations => "SELECT ga.GrainId, ga.AssociatedGrainId, ga.AssociationLength FROM GrainAssociations ga";

        public static string GetUnclassifiedDensity => @"
    SELECT r.UnclassifiedDensity From tilesets ts
    JOIN Recipe r on ts.ClassifiedRecipeId = r.Id";

        public static string CreateMeasuredPointParticleLookupIndex => @"
create index 'IX_MPPL_ParticleID' on 'MeasuredPointParticleLookup'
(
'Particle_Id'
)";

        public static string DropMeasuredPointParticleLookupIndex => "DROP INDEX IF EXISTS 'IX_MPPL_ParticleID'";

        /// <summary>
        /// Has no column list, so it relies on PixelClassificationSpatialLookup columns being Id,
        /// GlobalPositionX and GlobalPositionY in that order.
        /// </summary>
        public static string RebuildPixelClassificationSpatialLookup => @"
INSERT INTO PixelClassificationSpatialLookup
SELECT Id,GlobalPositionX,GlobalPositionY from PixelClassifications";

        public static string CreatePixelClassificationSpatialLookupIndex => @"
CREATE INDEX 'IX_PixelClassificationSpatialLookup_GlobalPositionX_GlobalPositionY' 
ON 'PixelClassificationSpatialLookup' 
('GlobalPositionX' ASC, 'GlobalPositionY' ASC)";

        public static string DropPixelClassificationSpatialLookupIndex => "DROP INDEX IF EXISTS 'IX_PixelClassificationSpatialLookup_GlobalPositionX_GlobalPositionY'";
        /// <summary>
        /// These names must match the literals in the create and drop statements above.
        /// </summary>
        public const string IX_MeasuredPointParticleLookupIndexName = "IX_MPPL_ParticleID";
        public const string IX_PixelClassificationSpatialLookup_GlobalPositionX_GlobalPositionYIndexName = "IX_PixelClassificationSpatialLookup_GlobalPositionX_GlobalPositionY";

        /// <summary>
        /// Uses the MeasuredPoints rowid as the R-tree id, because R-tree ids are integers. The
        /// table from CreatePixelClassificationBoundsTable must exist before this runs.
        /// </summary>
        public static string PopulatePixelClassificationBounds => @"
INSERT INTO PixelClassificationsBounds(id, minX, maxX, minY, maxY)
SELECT
    mp.rowid,
    pc.GlobalRepresentedRegionBounds_MinX,
    pc.GlobalRepresentedRegionBounds_MaxX,
    pc.GlobalRepresentedRegionBounds_MinY,
    pc.GlobalRepresentedRegionBounds_MaxY
FROM
    PixelClassifications pc
    JOIN measuredPoints mp on pc.Id = mp.Id;";

        public static string DropPixelClassificationBoundsRtreeTable => @"
DROP TABLE IF EXISTS 'PixelClassificationsBounds'";

        /// <summary>
        /// A two-dimensional R-tree: after the integer id, each dimension takes a min column and
        /// then a max column.
        /// </summary>
        public static string CreatePixelClassificationBoundsTable => @"
CREATE VIRTUAL TABLE IF NOT EXISTS PixelClassificationsBounds USING RTREE 
(
    id,
    minX,
    maxX,
    minY,
    maxY
);";

        public const string PixelClassificationsBounds_RTree_TableName = "PixelClassificationsBounds";

        public static string MaximumParticleLengthInBytes => "select max(ParticleWidth * ParticleHeight) from ParticlePixelSize";

        /// <summary>
        /// Finds classifications whose bounds contain the point, with every edge inclusive; for
        /// example, x=10 matches a box with minX 0 and maxX 10. The rowid join maps R-tree ids back
        /// to measured points.
        /// </summary>
        public static string GetClassifiedPixelForPoint(int x, int y) => $@"
    select pc.* from {PixelClassificationsBounds_RTree_TableName} pcb
    join measuredPoints mp on pcb.id = mp.rowid
    join pixelclassifications pc on pc.id = mp.id
    where pcb.minX <= {x}
    AND pcb.minY <= {y}
    AND pcb.maxx >= {x}
    and pcb.maxy >= {y}";
    }
}
