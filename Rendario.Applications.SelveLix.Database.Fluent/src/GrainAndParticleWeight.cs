/*
 * Adds a Weight column to GrainProperty and a new ParticleCompositionProperty table tied to
 * Particles, then fills both from existing rows inside the migration transaction. GetGrainWeights
 * reads modal mineral records ordered by particle and grain. It gives each record a weight from
 * its summed-spectrum density, or from the recipe's unclassified density, and merges consecutive
 * records of one grain into a single GrainWeight. ComputeGrainWeightAndPopulateTable writes each
 * grain's weight back and passes every grain to ParticleWeightFactory. StoreParticleWeights then
 * inserts the factory's summary particle weights with a derived density. The schema changes are
 * declared before the connection step because that step writes to the new column and table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Text;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202102291427)]
    public class GrainAndParticleWeight : MeltetraMigration
    {
        /// <summary>
        /// These names are shared by the table definition and the insert statement, so the
        /// parameter names always match the column names.
        /// </summary>
        private const string IdColumnName = "Id";
        private const string PixelAreaColumnName = "PixelArea";
        private const string DensityColumnName = "Density";
        private const string WeightColumnName = "Weight";

        public override void Up()
        {
            //Add Weight to grainProperties
            Alter.Table("GrainProperty")
                .AddColumn(WeightColumnName)
                .AsDouble()
                .NotNullable()
                .WithDefaultValue(0.0);
            //Create ParticleWeightProperty
            MeltetraCreate.MeltetraTable("ParticleCompositionProperty")
                .WithColumn(IdColumnName).AsGuid().PrimaryKey()
                .SQLiteForeignKey("fk_Particles", null, "Particles", IdColumnName).OnDeleteOrUpdate(Rule.Cascade)
                .WithColumn(PixelAreaColumnName).AsDouble().NotNullable()
                .WithColumn(DensityColumnName).AsDouble().NotNullable()
                .WithColumn(WeightColumnName).AsDouble().NotNullable();

            //Compute Grain Weight and Summary Particle Weight
            Execute.WithConnection((c, t) =>
            {
                // Grain weights are written first, and the particle summaries come from the same
                // pass over the grains, so both tables agree.
                var particleWeights = ComputeGrainWeightAndPopulateTable(c,t);
                StoreParticleWeights(c, t, particleWeights);
            });
        }

        /// <summary>
        /// Inserts one row per particle summary, rebuilding the parameters for each row on a single
        /// command within the migration transaction.
        /// </summary>
        private void StoreParticleWeights(IDbConnection c, IDbTransaction t, IEnumerable<IParticleCompositionProperty> particleWeights)
        {
            var insertSql = $"INSERT INTO ParticleCompositionProperty ({IdColumnName},{PixelAreaColumnName},{DensityColumnName},{WeightColumnName}) VALUES (@{IdColumnName},@{PixelAreaColumnName},@{DensityColumnName},@{WeightColumnName});";
            using var cmd = c.CreateCommand();
            
            cmd.CommandText = insertSql;
            cmd.Transaction = t;
            foreach (var particleWeight in particleWeights)
            {
                // Density is weight per pixel: weight 40 over area 15 gives about 2.667. A zero
                // area stores 0 instead of dividing by zero.
                var density = particleWeight.PixelArea != 0 ? particleWeight.Weight / particleWeight.PixelArea : 0;
                cmd.Parameters.Add(new SQLiteParameter($"@{IdColumnName}", DbType.Guid) { Value = particleWeight.Id });
                cmd.Parameters.Add(new SQLiteParameter($"@{PixelAreaColumnName}", DbType.Double) { Value = particleWeight.PixelArea });
                cmd.Parameters.Add(new SQLiteParameter($"@{DensityColumnName}", DbType.Double) { Value = density });
                cmd.Parameters.Add(new SQLiteParameter($"@{WeightColumnName}", DbType.Double) { Value = particleWeight.Weight });
                cmd.ExecuteNonQuery();
                // Clearing after each execute stops the next row from adding a second set of
                // parameters with the same names.
                cmd.Parameters.Clear();
            }
        }

        /// <summary>
        /// Backing store for a grain's area and weight, exposed through IGrainProperties.
        /// </summary>
        private class GrainProperty  : IGrainProperties
        {
            public double PixelArea { get; set; }
            public double Weight { get; set; }
        }

        /// <summary>
        /// Weight and Area read and write the inner GrainProperty, so Properties always reflects
        /// the values accumulated for the grain.
        /// </summary>
        private class GrainWeight : IGrain
        {
            private GrainProperty _grainProperties = new GrainProperty();
            public Guid Id { get; set; }
            public Guid ParticleId { get; set; }
            public double Weight { get { return _grainProperties.Weight; } set { _grainProperties.Weight = value; } }
            public Guid CompositionalRangeId { get; set; }
            public string MineralName { get; set; }
            public IGrainProperties Properties { get { return _grainProperties; } }
            public double Area { get { return _grainProperties.PixelArea; } set { _grainProperties.PixelArea = value; } }

            /// <summary>
            /// Shows the mineral, six characters of each id starting at the second character, and
            /// the weight rounded to one decimal place.
            /// </summary>
            public override string ToString()
            {
                //get 6 digits of guids
                var grainIdDisplay = this.Id.ToString().Substring(1,6);
                var particleIdDisplay = this.ParticleId.ToString().Substring(1, 6);
                var weight = Math.Round(Weight, 1);
                return $"{MineralName}: {particleIdDisplay}-{grainIdDisplay} : {weight}";
            }
        }

        /// <summary>
        /// Returns the factory's summary weights after every grain has been added. The grain update
        /// runs inside the loop, so each grain is written once.
        /// </summary>
        private IEnumerable<IParticleCompositionProperty> ComputeGrainWeightAndPopulateTable(IDbConnection c, IDbTransaction t)
        {
            var updateGrainWeightSql = @"UPDATE GrainProperty SET Weight = @weight WHERE Id = @id";
            var grainWeights = GetGrainWeights(c, t);
            var particleWeightComp = new ParticleWeightFactory();
            using var updateWeightCmd = c.CreateCommand();
            updateWeightCmd.Transaction = t;
            updateWeightCmd.CommandText = updateGrainWeightSql;
            //Group by particle Id and sum area*density of each particle
            foreach (var grainWeight in grainWeights)
            {
                particleWeightComp.AddGrain(grainWeight);
                //now update grain weight in db
                updateWeightCmd.Parameters.Add(new SQLiteParameter("@weight",DbType.Double) { Value = grainWeight.Weight});
                updateWeightCmd.Parameters.Add(new SQLiteParameter("@id", DbType.Guid) { Value = grainWeight.Id });
                updateWeightCmd.ExecuteNonQuery();
                updateWeightCmd.Parameters.Clear();
            }

            return particleWeightComp.SummaryParticleWeights;
        }

        /// <summary>
        /// Merging depends on the query's ORDER BY, which keeps all rows of a grain together. A
        /// merged grain keeps the mineral name and compositional range of its last row.
        /// </summary>
        private LinkedList<GrainWeight> GetGrainWeights(IDbConnection c, IDbTransaction t)
        {
            var unclassifiedDensity = FetchUnclassifiedDensityFromRecipe(c, t);
            var grainWeights = new LinkedList<GrainWeight>();
            GrainWeight previousWeight = null;
            using var calcParticleWeights = c.CreateCommand();
            calcParticleWeights.Transaction = t;
            // A compositional range named All shows only the solid solution name. Any other range
            // becomes "solution - range". The LEFT JOIN leaves the weight NULL when no summed
            // spectrum matches both the range and the tileset.
            calcParticleWeights.CommandText = @"
SELECT Grains.Id as GrainId, Grains.ParticleId AS ParticleId, mmr.compositionalrangeid, mmr.Id,
	ccr.colour AS MineralColor,  
	CASE ccr.NAME  
	    WHEN 'All' THEN ss.NAME  
		ELSE ss.NAME  
		    || ' - ' 
		    || ccr.NAME 
	END MineralName, 
	mmr.PixelArea as MinParticleArea, 
	mmr.PixelArea * sumspectra.Density AS MinParticleWeight 

FROM modalminrecords mmr 
JOIN solidsolutioncompositionalrange ccr ON mmr.compositionalrangeid = ccr.id 
JOIN solidsolutioncompositionalrangedefinition crd ON crd.id = ccr.solidsolutioncompositionalrangedefinitionid 
JOIN solidsolution ss ON ss.id = crd.solidsolutionid 
JOIN grains ON grains.Id = mmr.GrainId  
LEFT JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId and sumspectra.Tileset_Id = mmr.TilesetId 
Order by Grains.ParticleId, Grains.Id;";

            using var grainWeightReader = calcParticleWeights.ExecuteReader();
            while (grainWeightReader.Read())
            {
                var grainId = grainWeightReader.GetGuid(0);
                var particleId = grainWeightReader.GetGuid(1);
                var compositionalRangeId = grainWeightReader.GetGuid(2);
                var modalMineralRecordId = grainWeightReader.GetGuid(3);
                var mineralColor = grainWeightReader.GetString(4);
                var mineralName = grainWeightReader.GetString(5);
                var pixelArea = grainWeightReader.GetDouble(6);
                double computedWeight;
                var clssWeight = grainWeightReader[7];
                // A NULL weight means no spectrum density, so the area is weighted by the recipe's
                // unclassified density.
                if (clssWeight == null || DBNull.Value.Equals(clssWeight))
                {
                    //Use the unclassified product of density and area
                    computedWeight = pixelArea * unclassifiedDensity;
                }
                else
                {
                    computedWeight = Convert.ToDouble(clssWeight);
                }

                var previousWeightRecord = new GrainWeight
                {
                    Id = grainId,
                    ParticleId = particleId,
                    Area = pixelArea,
                    Weight = computedWeight,
                    CompositionalRangeId = compositionalRangeId,
                    MineralName = mineralName
                };
                if (previousWeight != null)
                {
                    // Same grain as the previous row: accumulate its weight. The area is
                    // accumulated as well.
                    if (previousWeight.Id == previousWeightRecord.Id)
                    {
                        // Example: rows of one grain with area 10 and weight 30, then area 5 with
                        // no density and an unclassified density of 2, merge into area 15 and
                        // weight 40.
                        previousWeightRecord.Weight += previousWeight.Weight;
                        previousWeightRecord.Area += previousWeight.Area;
                    }
                    else
                    {
                        //If not equal: it's a new grain: add the completed previous record
                        grainWeights.AddLast(previousWeight);
                    }
                }
                previousWeight = previousWeightRecord;
            }

            // The last grain is never followed by a different id inside the loop, so it is added
            // here. With no rows, the list stays empty.
            if ( previousWeight != null)
                grainWeights.AddLast(previousWeight);
            return grainWeights;
        }

        /// <summary>
        /// Reads only the first tileset-recipe pair returned, and that density applies to every
        /// grain.
        /// </summary>
        private double FetchUnclassifiedDensityFromRecipe(IDbConnection c, IDbTransaction t)
        {
            using var densityCommand = c.CreateCommand();
            densityCommand.Transaction = t;
            densityCommand.CommandText = "SELECT r.UnclassifiedDensity FROM Tilesets ts JOIN Recipe r on ts.ClassifiedRecipeId = r.Id";
            using var densityReader = densityCommand.ExecuteReader();
            // No tileset joined to a recipe gives a density of 0, so grains without a spectrum
            // density get weight 0.
            if (!densityReader.Read())
                return 0;
            return densityReader.GetDouble(0);
        }
    }
}
