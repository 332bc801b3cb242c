/*
 * Creates three SQLite views that build on one another, as a FluentMigrator migration.
 * SolidSolutionPublishDetails lists the compositional ranges that are not impossible, each with
 * its parent solid solution. DuplicateSolidSolutionNamesAndMineralVarietyEndMembers counts
 * repeated name combinations in that view. SolidSolutionDisambiguationView joins those counts back
 * onto the ranges and adds a colour and a sort position. Up must create them in this order, and
 * the migration cannot be rolled back.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number, so these views
    /// are created after every migration with a lower number.
    /// </summary>
    [Migration(202302121200)]
    public class AddSolidSolutionClashViews : Migration
    {
        /// <summary>
        /// Each row is one compositional range, reached through its range definition to the owning
        /// solid solution. The filter keeps only rows whose Impossible value is 0.
        /// </summary>
        private const string CreateSolidSolutionPublishDetailsView =
@"
--
-- A view of solid soltions that should be published, filtering out impossible entries
--
Create view SolidSolutionPublishDetails AS
select 
	sscr.Id as CompositionalRangeId,
	sscr.Name as CompositionalRangeName,
	sscr.Colour,
	sscr.EntireRangeFlag,
	sscr.Impossible,
	ss.Id as SolidSolutionId,
	ss.Name as SolidSolutionName,
	ss.Series
	
FROM SolidSolutionCompositionalRange AS sscr
JOIN SolidSolutionCompositionalRangeDefinition ssrd ON ssrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
JOIN SolidSolution ss ON ss.Id = ssrd.SolidSolutionId
where 
	sscr.Impossible = 0		-- filter out impossible minerals since they are impossible
order by SolidSolutionName, CompositionalRangeName;";

        /// <summary>
        /// Groups the publish-details rows by solid solution name, EntireRangeFlag and range name,
        /// and reports count minus one as ClashCount. A combination that appears once gives 0, and
        /// one that appears three times gives 2. The spelling SolidSoultionName is carried into the
        /// output column SolidSoultionNameClashWithMineralEndMember, and the disambiguation view
        /// joins on that exact name.
        /// </summary>
        private const string CreateDuplicateSolidSolutionNamesAndMineralVarietyEndMembersView = 
@"
--
-- This view stores details on name clashes between solid solutions and mineral variety end members; 
-- because they need to have separate names when published.
-- So this view is a helper to allow us to track down clashes between solid solution names, and the end-members
-- of that solid solution
-- (because they also have their own self-contained individaul solid solution)
--
Create view DuplicateSolidSolutionNamesAndMineralVarietyEndMembers AS
with DuplicateEntries(DuplicateCount,SolidSolutionId,SolidSoultionName,CompositionalRangeName) AS
(
	SELECT count(*) as DuplicateCount,SolidSolutionId,SolidSolutionName,CompositionalRangeName From SolidSolutionPublishDetails
	group by SolidSolutionName,EntireRangeFlag,CompositionalRangeName
)
Select (DuplicateCount-1) as ClashCount,SolidSoultionName as SolidSoultionNameClashWithMineralEndMember,CompositionalRangeName as CompositionalRangeNameClashName  from DuplicateEntries
order by SolidSoultionName";

        /// <summary>
        /// Repeats the publish-details query inside a CTE and attaches the clash count through a
        /// LEFT JOIN on both names. The inner JOIN to ColorMinRecords drops any range with no
        /// colour row. GROUP BY CompositionalRangeId folds the rows of a solid solution's several
        /// minerals into one row, and min(Position) supplies the order. A solid solution linked to
        /// minerals at positions 5 and 9 gets OriginalSortOrder 5, and one with no linked mineral
        /// gets 2147483646.
        /// </summary>
        private const string CreateSolidSolutionDisambiguationView = 
@"
--
-- This view is a summary of the solid solution and compositional ranges within them,
-- but particularly focused on the case where the name of the solid solution exactly
-- matches one of the vertex end-members.
-- The purpose of this view is to introduce the column 'SolidSolutionNameAndEndMemberClashCount'
-- which shows how many name clashes are present for each combination of solid soultion
-- name and compositional range name.
-- That way, consuming code can then decide how to handle this ambiguity.
--
-- In addition, this view attempts to maintain the original sort order from the MELTETRA
-- of all minerals. THe original end-member sort order is pulled in and used to 
-- sort solid solutions. And the unclassified and background phase are pushed to the end
-- Further, the colors are used to sort compositional ranges within those solid solutions.
-- For two-end member solid solutions (assuming a color gradient is used), this ensures
-- a transition from one side to the other side for current solid solutions.
--
CREATE View SolidSolutionDisambiguationView AS
with SolidSolutionDetails(SolidSolutionId,CompositionalRangeId,CompositionalRangeName,Colour,EntireRangeFlag,Impossible,SolidSolutionName,Series) AS
(
	select 
		ss.Id,
		sscr.Id,
		sscr.Name as CompositionalRangeName,
		sscr.Colour,
		sscr.EntireRangeFlag,
		sscr.Impossible,
		ss.Name as SolidSolutionName,
		ss.Series
	FROM SolidSolutionCompositionalRange AS sscr
	JOIN SolidSolutionCompositionalRangeDefinition ssrd ON ssrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
	JOIN SolidSolution ss ON ss.Id = ssrd.SolidSolutionId
	where 
		sscr.Impossible = 0		-- filter out impossible minerals since they are impossible
)
select 
	ssd.SolidSolutionName,
	ssd.CompositionalRangeName,
	ssd.SolidSolutionId,
	ssd.CompositionalRangeId,
	ssd.EntireRangeFlag,
	ssd.Impossible,
	ssd.Series,
	dupes.ClashCount as SolidSolutionNameAndEndMemberClashCount,
	case 
		when ssd.CompositionalRangeId is X'00000000000000000000000000000000' then '#00000000'	-- force background color as transparent
		else cmr.MineralColor
	end as MineralColor,
	case 
		when ssd.CompositionalRangeId is X'00000000000000000000000000000000' then 2147483647	-- force background color to the final entry
		when m.Position is null then 2147483646													-- force unclassified to the second last entry
		else min(m.Position) 																	-- otherwise use the default position
	end as OriginalSortOrder
from SolidSolutionDetails ssd
LEFT JOIN DuplicateSolidSolutionNamesAndMineralVarietyEndMembers dupes on ssd.SolidSolutionName = dupes.SolidSoultionNameClashWithMineralEndMember AND ssd.CompositionalRangeName = dupes.CompositionalRangeNameClashName
JOIN ColorMinRecords cmr on cmr.MineralId = ssd.CompositionalRangeId
left join SolidSolutionMinerals ssm on ssd.SolidSolutionId = ssm.SolidSolution_Id
left join Mineral m on ssm.Mineral_Id = m.Id
group by ssd.CompositionalRangeId
order by OriginalSortOrder, Series DESC, SolidSolutionName, EntireRangeFlag DESC, MineralColor
";
        
        /// <summary>
        /// The statements follow the dependency chain: the clash view selects from the
        /// publish-details view, and the disambiguation view joins the clash view.
        /// </summary>
        public override void Up()
        {
            Execute.Sql(CreateSolidSolutionPublishDetailsView);
            Execute.Sql(CreateDuplicateSolidSolutionNamesAndMineralVarietyEndMembersView);
            Execute.Sql(CreateSolidSolutionDisambiguationView);
        }

        /// <summary>
        /// Rolling back past this version raises NotSupportedException, so none of the three views
        /// is dropped automatically.
        /// </summary>
        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
