/*
 * Defines two SQLite reporting views. ElementalAssay normalises per-element assay percentages so
 * they add up to 100. ColorModalMass reports, for each compositional range, its area, pixel count
 * and density-weighted mass with their percentages, plus the range's display colour and name. Both
 * views are created from raw SQL and sort their rows by descending percentage.
 */
using System;

using FluentMigrator;
using Rendario.Applications.SelveLix.BasicTypes;
using FluentMigrator.Expressions;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	/// <summary>
	/// Creation and update of commonly used reporting views for easier querying.
	/// </summary>
	[Migration(201907241700)]
	public class ReportingViews : MeltetraMigration
	{
		public override void Up()
		{
            // Percentage is summed per AtomicNumber, then divided by the sum over all rows. The
            // Totals CTE yields a single row, so the bare JOIN pairs it with every element. For
            // example, element sums of 15 and 45 out of a total of 60 become 25 and 75.
            Execute.Sql(@"CREATE VIEW ElementalAssay AS
                        WITH
                            Concentrations(AtomicNumber, InterimElementTotal) AS
                             (SELECT AtomicNumber, SUM(Percentage) as InterimElementTotal FROM CompositionalRangeAssay

                                GROUP BY AtomicNumber),
                            Totals(Total) AS
                             (SELECT SUM(Percentage) as Total FROM CompositionalRangeAssay)
                        SELECT AtomicNumber, (InterimElementTotal / Total * 100) as Percentage FROM
                        Concentrations
                        JOIN Totals
                        ORDER BY Percentage DESC");

            // Weight is summed area times the Density stored in SumSpectrumMetadata. Area and
            // weight are each divided by their own total across all ranges, so each percentage
            // column adds up to 100. For example, ranges of 30 and 10 µm² with densities 2 and 5
            // give weights 60 and 50, area percentages 75 and 25, and weight percentages of about
            // 54.5 and 45.5. A range named 'All' shows just the solid solution name; any other
            // range shows "solid solution - range".
            Execute.Sql(@"CREATE VIEW ColorModalMass AS 
                        WITH 
                            ConcentrationTotals(CompositionalRangeId, AreaMicronSq, AreaPixel) AS
                            (SELECT CompositionalRangeId, Sum(AreaMicronSq) as AreaMicronSq, Sum(PixelCount) as AreaPixel FROM 
                            ModalMinRecords
                        GROUP BY CompositionalRangeId),
                            DensityCalc(CompositionalRangeId, RangeWeight) AS
                            (SELECT ConcentrationTotals.CompositionalRangeId, SUM(AreaMicronSq * Density) as RangeWeight FROM
                            ConcentrationTotals
                            JOIN SumSpectrumMetadata sumspectra ON ConcentrationTotals.CompositionalRangeId = sumspectra.CompositionalRangeId
                            GROUP BY ConcentrationTotals.CompositionalRangeId),
                            TotalDensity(TotalWeight) AS
                            (SELECT Sum(RangeWeight) as TotalWeight FROM DensityCalc),
                            Total(TotalArea, TotalPixel) AS
                            (SELECT Sum(AreaMicronSq) as TotalArea, Sum(PixelCount) as TotalPixel FROM ModalMinRecords MM
	                        JOIN SumSpectrumMetadata sumspectra ON sumspectra.CompositionalRangeId = MM.CompositionalRangeId)
                            SELECT sumspectra.Tileset_Id as tileSetId, concentrationTotals.CompositionalRangeId as MineralId, ccr.Colour as Color, 
			                        CASE ccr.Name
				                        WHEN 'All' 
					                        THEN ss.Name 
				                        ELSE ss.Name || ' - ' || ccr.Name
                                    END MineralName,
                                    sumSpectra.Density, AreaMicronSq, AreaPixel, AreaMicronSq / TotalArea * 100 as AreaPercent, RangeWeight as Weight, RangeWeight / TotalWeight * 100 as WeightPercent FROM
                        concentrationTotals
                        JOIN SolidSolutionCompositionalRange ccr ON concentrationTotals.CompositionalRangeId = ccr.Id
                        JOIN DensityCalc ON concentrationTotals.CompositionalRangeId = densitycalc.CompositionalRangeId
                        JOIN Total
                        JOIN TotalDensity
                        JOIN SolidSolutionCompositionalRangeDefinition crd ON crd.Id = ccr.SolidSolutionCompositionalRangeDefinitionId
                        JOIN SolidSolution ss ON ss.Id = crd.SolidSolutionId
                        JOIN SumSpectrumMetadata sumspectra ON sumspectra.CompositionalRangeId = ccr.Id
                        ORDER BY AreaPercent DESC");
		}

		// presumably we won't need to revert this change.
		public override void Down()
		{
			throw new System.NotImplementedException();
		}
	}
}
