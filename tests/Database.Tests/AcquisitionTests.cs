/*
 * Writes acquisition data into a new, migrated measurement database and reads it back. Points and
 * quantified elements go in through the batch writer, and particles come out through the particle
 * reader. AddTileSetWithParticle writes a tile set holding one particle with one fragment and one
 * composition property, and ClearResultsTests uses it too. Each database lives in a
 * TempDatabaseFolder that is deleted on dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.BulkInsert;
using Rendario.Applications.SelveLix.Database.ParticleReading;
using Xunit;

namespace Database.Tests
{
    public class AcquisitionTests
    {
        [Fact]
        public void AcquiredPointsAreBulkInsertedAndParticlesReadBack()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();
                var particle = AddTileSetWithParticle(factory);

                // The 4×4 data array matches the 4×4 represented region, and the 7 is read back as
                // RawSpectrumId.
                var point = MeasuredPoint.CreateNew(new Point(0, 0), new Point(12, 21), new Rectangle(10, 20, 4, 4), Filled(4, 4, 1), null, 7, 0.5, 0.6);
                // Nothing is flushed explicitly. The point and the element are expected in the
                // database once the writer, and then the context, have been disposed.
                using (var context = factory.Connect(DbConnectMode.Write))
                using (var writer = new BatchAcquisitionWriter(context))
                    writer.EnqueueData(new[] { point }, new[] { new QuantifiedElement(point, 26, 55.5) });

                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    var stored = context.MeasuredPoints.Single();
                    Assert.Equal(point.Id, stored.Id);
                    Assert.Equal(7, stored.RawSpectrumId);
                    Assert.Equal(new Rectangle(10, 20, 4, 4), stored.RepresentedRegion);
                    Assert.Equal(55.5, context.QuantifiedElements.Single().Concentration);
                }

                var reader = new ParticleReader(factory);
                // The reader is asked for the maximum particle size it reports itself, and exactly
                // one particle comes back.
                var read = Assert.Single(reader.ReadParticles(0, 10, true, reader.MaximumParticleSize, CancellationToken.None));
                Assert.Equal(particle.Id, read.ParticleId);
                var fragment = Assert.Single(read.BseFragments);
                // The fragment's bounds equal the particle's (10, 20, 8, 4), so inside the
                // particle they start at the origin: (0, 0, 8, 4).
                Assert.Equal(new Rectangle(0, 0, 8, 4), fragment.BoundsWithinParticle);
                // Every cell of the fragment's second array holds 100, so [1, 2, 0] reads 100.
                Assert.Equal(100, fragment.BseData[1, 2, 0]);
            }
        }

        [Fact]
        public void RolledBackPointsAreNotWrittenWhenTheWriterIsDisposed()
        {
            using (var temp = new TempDatabaseFolder())
            {
                var factory = temp.CreateMeasurementDb();
                AddTileSetWithParticle(factory);

                var point = MeasuredPoint.CreateNew(new Point(0, 0), new Point(12, 21), new Rectangle(10, 20, 4, 4), Filled(4, 4, 1), null, 7, 0.5, 0.6);
                using (var context = factory.Connect(DbConnectMode.Write))
                using (var writer = new BatchAcquisitionWriter(context))
                {
                    writer.EnqueueData(new[] { point }, new[] { new QuantifiedElement(point, 26, 55.5) });
                    // The enqueued point and element are rolled back before dispose, so neither
                    // table gets a row.
                    writer.Rollback();
                }

                using (var context = factory.Connect(DbConnectMode.ReadOnly))
                {
                    Assert.Empty(context.MeasuredPoints.ToList());
                    Assert.Empty(context.QuantifiedElements.ToList());
                }
            }
        }

        [Fact]
        public void AcquisitionWriterRefusesAReadOnlyContext()
        {
            using (var temp = new TempDatabaseFolder())
            using (var context = temp.CreateMeasurementDb().Connect(DbConnectMode.ReadOnly))
                Assert.Throws<ArgumentException>(() => new BatchAcquisitionWriter(context));
        }

        internal static Particle AddTileSetWithParticle(IXRayDbContextFactory factory)
        {
            var tileSet = new TileSet(Guid.NewGuid(), new SystemConfiguration("Apreo", "XFlash 6", 15), 1, 0.13, 5, 127.5, 1, 10, 100, 100, 1024, 1000, 1000);
            tileSet.MeasurementMode = TileSet.MeasurementModes.Grid;
            var bounds = new Rectangle(10, 20, 8, 4);
            // The fragment covers the whole 8×4 particle, so its arrays are height 4 by width 8.
            var particle = new Particle(tileSet.Id, bounds, new List<ParticleFragment> { new ParticleFragment(bounds, Filled(4, 8, 255), Filled(4, 8, 100), new Point[0]) });
            using (var context = factory.Connect(DbConnectMode.Write))
            {
                context.TileSets.Add(tileSet);
                context.ParticlesWithBackground.Add(particle);
                // The one composition property, which ClearCalculatedResults is later expected to
                // remove.
                context.ParticleCompositionProperties.Add(new ParticleCompositionProperty(particle, 32, 2.7, 86.4, 8, 6.4, 4));
                context.SaveChanges();
            }
            return particle;
        }

        /// <summary>
        /// Makes a single-channel [height, width, 1] array with every cell set to value. For
        /// example, Filled(4, 8, 100) has 32 cells, all 100.
        /// </summary>
        private static byte[,,] Filled(int height, int width, byte value)
        {
            var array = new byte[height, width, 1];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                    array[y, x, 0] = value;
            return array;
        }
    }
}
