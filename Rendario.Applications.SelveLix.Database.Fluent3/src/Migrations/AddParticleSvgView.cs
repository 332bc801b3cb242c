/*
 * Builds a chain of SQLite views that render each particle as one SVG document coloured by
 * mineral. The statements run in array order because each view selects from views created before
 * it. HexadecimalLookup feeds the rebuilt ColorMinRecords, which together with ParticlePixelSize
 * feeds ParticleSvgView. Down throws, so rollback does not remove the views.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    [Migration(202212071820, TransactionBehavior.None)]
    public class AddParticleSvgView : Migration
    {
        /// <summary>
        /// Maps each number from 0 to 255 to two uppercase hex digits. The recursive counter yields
        /// 0 to 15, the cross join pairs two such digits, and char(d+48) or char(d+55) turns a
        /// digit into '0'-'9' or 'A'-'F'. Example: digits 10 and 15 give Decimal 175 and
        /// Hexadecimal 'AF'.
        /// </summary>
        private const string CreateDecimalHexLookupView =
            @"
CREATE VIEW HexadecimalLookup AS
WITH AllDigits(x,y) AS
(
	WITH RECURSIVE
	  cnt(x) AS (
		 SELECT 0
		 UNION ALL
		 SELECT x+1 FROM cnt
		  LIMIT 16
	  )
	SELECT x.x FirstDigit, y.x SecondDigit
	FROM cnt as x, cnt as y
)
select 
	ad.x*16+ad.y Decimal, 
	'' || 
	case 
		when ad.x < 10 then char(ad.x+48)
		else char(ad.x+55)
	end 
	|| '' ||
	case 
		when ad.y < 10 then char(ad.y+48)
		else char(ad.y+55)
	end Hexadecimal
from AllDigits ad;";

        private const string DeleteOldColorMinRecordsView =
            "DROP VIEW IF EXISTS ColorMinRecords;";

        /// <summary>
        /// Red, green and blue come from characters 4-5, 6-7 and 8-9 of Colour (substr is 1-based),
        /// looked up in HexadecimalLookup; a pair not in that uppercase table gives null. A range
        /// named 'All' is labelled with the solid solution name alone.
        /// </summary>
        private const string CreateNewColorMInRecordsView =
            @"CREATE VIEW ColorMinRecords AS
SELECT
	sscr.Id as MineralId,
	sscr.Colour as MineralColor,  
	CASE sscr.Name
		WHEN 'All'  
			THEN ss.Name  
		ELSE ss.Name || ' - ' || sscr.Name
	END MineralName,
	(select h.Decimal from HexadecimalLookup h where h.Hexadecimal = substr(sscr.Colour,4,2)) Red,
	(select h.Decimal from HexadecimalLookup h where h.Hexadecimal = substr(sscr.Colour,6,2)) Green,
	(select h.Decimal from HexadecimalLookup h where h.Hexadecimal = substr(sscr.Colour,8,2)) Blue
FROM SolidSolutionCompositionalRange AS sscr
JOIN SolidSolutionCompositionalRangeDefinition ssrd ON ssrd.Id = sscr.SolidSolutionCompositionalRangeDefinitionId
JOIN SolidSolution ss ON ss.Id = ssrd.SolidSolutionId
ORDER BY MineralName";

        /// <summary>
        /// Width and height are differences of the region bounds, and the inner join keeps only
        /// particles that have a ParticleCompositionProperty row.
        /// </summary>
        private const string CreateParticlePixelSizeView =
            @"CREATE VIEW ParticlePixelSize as
select
p.Id as ParticleId,
p.TileSetId as TilesetId,
p.RegionBounds_MaxX-p.RegionBounds_MinX as ParticleWidth,
p.RegionBounds_MaxY-p.RegionBounds_MinY as ParticleHeight
from particles p
join ParticleCompositionProperty pcp on p.Id = pcp.Id;";

        /// <summary>
        /// FusedGrainPath joins, with newlines, the render paths of a particle's grains of one
        /// compositional range. The outer query writes one path element per joined grain row,
        /// filled with the range's rgb and labelled with its mineral name, inside an svg element
        /// sized from ParticlePixelSize. Ids are written as hex X'...' text.
        /// </summary>
        private const string CreateParticleSvgView = @"
CREATE VIEW ParticleSvgView AS
with FusedGrainPath(TileSetId,GrainId,CompositionalRangeId,CompositionalRangeIdAsText,CombinedSvgPathForAllGrainsOfMineral) AS
(
	select 
		p.TileSetId,
		g.Id as GrainId,
		g.CompositionalRangeId, 
		""X'"" || hex(g.CompositionalRangeId) || ""'"" as CompositionalRangeIdAsText,
        group_concat(gp.RenderPath,''|| '
'
)
as CombinedSvgPathForAllGrainsOfMineral
    from GrainProperty gp
    join grains g on gp.Id = g.Id
    join particles p on g.ParticleId = p.Id
    group by p.Id,g.CompositionalRangeId
)
select
    pps.TileSetId,    
    pps.ParticleId,    
    '<svg ' || 'width=""' || pps.ParticleWidth || '"" height=""' || pps.ParticleHeight || '"" ' 
    || 'viewBox=""0 0 ' || pps.ParticleWidth || ' ' || pps.ParticleHeight || '"" ' 
    || 'fill=""none"" '
    || 'xmlns=""http://www.w3.org/2000/svg"" '
    || 'id=""X' || ""'"" || hex(pps.ParticleId) || ""'"" || '"" > ' 
    || ' ' 
    || group_concat('
<path 
  text=""' || cmr.MineralName || '""
  id=""' || fgp.CompositionalRangeIdAsText || '""
  fill = ""rgb(' || cmr.Red || ',' || cmr.Green || ',' || cmr.Blue || ')""
  d=""' || fgp.CombinedSvgPathForAllGrainsOfMineral || '""/>') || '
</svg>'
as ParticleSvg
from ParticlePixelSize pps
join grains g on g.ParticleID = pps.ParticleId
join FusedGrainPath fgp on g.Id = fgp.GrainId
join ColorMinRecords cmr on g.CompositionalRangeId = cmr.MineralId
group by pps.ParticleId";

        private static readonly string[] SqlStatements = new[]
        {
            CreateDecimalHexLookupView,
            DeleteOldColorMinRecordsView,
            CreateNewColorMInRecordsView,
            CreateParticlePixelSizeView,
            CreateParticleSvgView
        };
        public override void Up()
        {
            foreach (var item in SqlStatements)
            {
                Execute.Sql(item);
            }
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
