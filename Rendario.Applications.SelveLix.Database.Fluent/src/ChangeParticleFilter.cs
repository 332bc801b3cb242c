/*
 * Replaces the ParticleFilter view with one that totals, for each particle and mineral, the pixel
 * area of the modal mineral records and that area weighted by the density from the matching sum
 * spectrum metadata.
 */
using System;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202004151713)]
    public class ChangeParticleFilter : MeltetraMigration
    {
        public override void Up()
        {
            Execute.Sql(@"DROP VIEW ParticleFilter");
            // Density is matched on both compositional range and tile set; for example, records of
            // 10 and 5 pixels with density 2.5 give an area of 15 and a weight of 37.5.
            Execute.Sql(@"CREATE VIEW ParticleFilter AS  
               SELECT    mmr.TileSetId, mmr.compositionalrangeid AS MineralId, Grains.ParticleId AS ParticleId,  
                         SUM(mmr.PixelArea) AS MinParticleArea,  
                        SUM(mmr.PixelArea * sumspectra.Density) AS MinParticleWeight  
                FROM modalminrecords mmr                
                JOIN grains ON grains.Id = mmr.GrainId  
                JOIN SumSpectrumMetadata sumspectra ON mmr.CompositionalRangeId = sumspectra.CompositionalRangeId  and sumspectra.Tileset_Id = mmr.TileSetId 
                GROUP BY ParticleId, MineralID
                ORDER BY ParticleId");
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
