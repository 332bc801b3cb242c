/*
 * Creates the AcquisitionTilePartVisible table, which holds visible rectangles in stitched
 * coordinates. Its rows are deleted or updated along with their acquisition tile or tile set. It
 * also creates a view that turns each tile set's JSON StitchedImageSize into integer pixel width
 * and height.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202308151051)]
public sealed class AddTileVisibleTable : Migration
{
	const string sql = @"CREATE TABLE 'AcquisitionTilePartVisible'
-- This table stores visible rectangles within each acquisition tile.
-- Only a portion of the acquisition tile is visible in the final stitched image;
-- and that region is divided into non-overlapping rectangles
-- In the general case, there is more than 1 visible regions within a single acquisition tile.
(
	'Id' UNIQUEIDENTIFIER NOT NULL, 
	'AcquisitionTile_Id' UNIQUEIDENTIFIER NOT NULL, 
	'TileSet_Id' UNIQUEIDENTIFIER NOT NULL, 
	'TileX' INTEGER NOT NULL,					-- Acquisition Tile X
	'TileY' INTEGER NOT NULL,					-- Acquisition Tile Y
	'X' INTEGER NOT NULL,						-- Stitched Coordinate
	'Y' INTEGER NOT NULL,						-- Stitched Coordinate
	'Width' INTEGER NOT NULL, 
	'Height' INTEGER NOT NULL, 
	CONSTRAINT 'PK_AcquisitionTilePartVisible' PRIMARY KEY ('Id'), 
	CONSTRAINT 'fk_AcquisitionTile' FOREIGN KEY ('AcquisitionTile_Id') REFERENCES 'AcquisitionTiles' ('Id') ON DELETE CASCADE ON UPDATE CASCADE
	CONSTRAINT 'fk_TileSets' FOREIGN KEY ('TileSet_Id') REFERENCES 'TileSets' ('Id') ON DELETE CASCADE ON UPDATE CASCADE
)";
	
	/// <summary>
	/// For a size of '1200, 800', CommaLoc is 5. The width substring takes the characters before
	/// the comma, and the height substring starts at position 6. CAST then yields 1200 and 800.
	/// </summary>
	const string sql1 = @"CREATE VIEW MeasurementSizeView AS
-- This view peeks into the tileset table and extracts the stitched image size in pixels directly
-- Given that it is JSON encoded; and also that SQLite does not support a CSV string split function,
-- we have to mess around a lot to extract the width/height from the JSON encoding
with SizeStringCommaLoc (TilesetId,Size,CommaLoc,SizeLength) as
(
	with 
		MeasureSize(TilesetId,SizeString) as
		(
			select 
				Id,
				json_extract(StitchInformation,'$.StitchedImageSize')		-- this returns a string of 'Width, Height'
			from tilesets
		)
	select 
		TilesetId,
		SizeString,
		instr(SizeString,','),					-- get the location of the comma
		length(SizeString)						-- and get the length of the string
	from MeasureSize
)
select 
	TilesetId,
	CAST(substr(ss.Size,0,ss.CommaLoc) AS INTEGER) as MeasurementWidthPixels,
	CAST(substr(ss.Size,1+ss.CommaLoc,ss.SizeLength) AS INTEGER) as MeasurementHeightPixels
from SizeStringCommaLoc ss";

	public override void Up()
	{
		// The table goes in first; the view reads only tilesets, so it has no dependency on this
		// table.
		Execute.Sql(sql);

		Execute.Sql(sql1);


	}


	public override void Down()
	{
		throw new NotImplementedException();
	}
}
