/*
 * Clears results in two stages on a database holding one tile set, one particle and one
 * composition property. Each stage runs on a write context, and a new read-only context then
 * checks what is left.
 */
using System;
using System.Linq;
using Rendario.Applications.SelveLix.Database;
using Xunit;

namespace Database.Tests
{
    public class ClearResultsTests
    {
        [Fact]
        public void CalculatedResultsThenParticleResultsAreCleared()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();
                AcquisitionTests.AddTileSetWithParticle(factory);

                using (var context = factory.Connect(DbConnectMode.Write))
                    context.ClearCalculatedResults(Guid.Empty, null);
                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    Assert.Empty(context.ParticleCompositionProperties.ToList());
                    Assert.Single(context.ParticlesWithBackground.ToList());
                }

                using (var context = factory.Connect(DbConnectMode.Write))
                    context.ClearParticleResults(null);
                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    Assert.Empty(context.ParticlesWithBackground.ToList());
                    Assert.Empty(context.ParticleFragments.ToList());
                    Assert.Single(context.TileSets.ToList());
                }
            }
        }
    }
}
