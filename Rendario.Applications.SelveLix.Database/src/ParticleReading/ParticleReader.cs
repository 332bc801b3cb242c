/*
 * Reads particle records and their image data from a measurement database opened through a context
 * factory. The constructor reads the first tileset's BSE pixel spacing and the particle counts
 * once. ReadParticles pages through particles ordered by descending pixel area. It serves leading
 * positions from in-memory caches, then loads the rest in one batch and builds BSE fragment data,
 * with classified pixel data as well unless BSE-only is requested.
 * ReadAllParticlesAndDetachFromContext runs raw SQL instead and folds fragment rows into
 * particles. The caches live as long as the instance and are never cleared.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models.Spectrum;
using System.Data.Entity;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Geometry;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;

namespace Rendario.Applications.SelveLix.Database.ParticleReading
{
    public class ParticleReader : IParticleReader
    {
        private readonly IXRayDbContextFactory contextFactory;
        /// <summary>
        /// Built data per particle id; an entry may hold BSE-only or full data, and ReadParticles
        /// overwrites it when it rebuilds.
        /// </summary>
        private Dictionary<Guid, ParticleData> particleDataCache = new Dictionary<Guid, ParticleData>();
        /// <summary>
        /// Maps a position in the area-descending order to a particle id; it is filled only when
        /// ReadParticles builds new data for that position.
        /// </summary>
        private Dictionary<int, Guid> particleIndexToIdCache = new Dictionary<int, Guid>();
        /// <summary>
        /// Colour per dominant compositional range id, shared by every particle this instance
        /// reads.
        /// </summary>
        private Dictionary<Guid, Color> mineralColorCache = new Dictionary<Guid, Color>();
        /// <summary>
        /// Positions whose cached data was built BSE-only; a BSE-only request checks only this set,
        /// not the full-data set.
        /// </summary>
        private HashSet<int> particleIndexLoadedInCache_BseOnly = new HashSet<int>();
        private HashSet<int> particleIndexLoadedInCache_FullData = new HashSet<int>();
        public int TotalParticles { get; }
        public double BseResolutionMicronsPerPixel { get; }
        public int TotalRejectedParticles { get; }

        /// <summary>
        /// Creates the measurement database factory for the directory that holds the given database
        /// file, then runs the other constructor.
        /// </summary>
        public ParticleReader(IXRayDbContextFactoryFactory xRayDbContextFactoryFactory, string databaseFile): this(xRayDbContextFactoryFactory.CreateFactoryForMeasurementDb(Path.GetDirectoryName(databaseFile)))
        {
            
        }

        /// <summary>
        /// TotalParticles counts every Particle row, while TotalRejectedParticles counts only the
        /// first tileset's rejected particles. First() throws if the database has no tileset.
        /// </summary>
        public ParticleReader(IXRayDbContextFactory xRayDbContextFactory)
        {
            this.contextFactory = xRayDbContextFactory;
            using (var query = contextFactory.Connect(DbConnectMode.ReadOnly))
            {
                var tileset = query.TileSets.First();
                this.BseResolutionMicronsPerPixel = tileset.BsePixelSpacingMicrons;
                this.TotalParticles = (int)query.GetRowCount<Particle>();
                // Status is stored as text, so the query compares against the enum name.
                var rejectedStatus = ParticleStatus.Rejected.ToString();
                this.TotalRejectedParticles = query.ParticlesWithBackground.Where(particle => particle.TilesetId == tileset.Id && particle.StatusStoredAsString == rejectedStatus).Count();
            }
        }

        /// <summary>
        /// Always builds full data with a default (never cancelled) token, and neither reads nor
        /// fills the caches.
        /// </summary>
        public ParticleData ReadParticle(Guid particleId)
        {
            using (var context = contextFactory.Connect(DbConnectMode.ReadOnly))
            {
                var particle = LoadParticle(particleId, context);
                return BuildParticleData(particle, context, false, default);
            }
        }



        /// <summary>
        /// Each result row holds one fragment with its particle's columns repeated, plus an
        /// optional porosity. Rows for one particle are merged only when they arrive one after
        /// another, so the query's row order matters. The limit is passed to the SQL and also
        /// enforced here.
        /// </summary>
        public Particle[] ReadAllParticlesAndDetachFromContext(int maxParticlesToRead = int.MaxValue, bool onlyParticlesWithCompositionResults = false, System.Threading.CancellationToken? cancelToken = null)
        {
            // Particle count is unknown in advance, so a linked list collects them and is copied
            // to an array at the end.
            var particles = new LinkedList<Particle>();
            using (var context = contextFactory.Connect(DbConnectMode.ReadOnly))
            {
                // The raw command runs on the context's own connection, which must be open before
                // a reader can execute.
                if (context.DbConnection.State == System.Data.ConnectionState.Closed)
                    context.DbConnection.Open();
                using (var command = context.DbConnection.CreateCommand())
                {
                    command.CommandText = RawSql.GetAllParticles(maxParticlesToRead, onlyParticlesWithCompositionResults);
                    using (var reader = command.ExecuteReader())
                    {
                        // Porosity columns are found by name; every other column is read by fixed
                        // position, so the SQL's column order must match these ordinals.
                        var porosityIdOrdinal = reader.GetOrdinal("PorosityFragmentId");
                        var porosityMaskOrdinal = reader.GetOrdinal(ParticleFragmentPorosity.RepresentedRegionMaskColumnName);
                        Particle? lastReadParticle = null;
                        while (reader.Read())
                        {
                            cancelToken?.ThrowIfCancellationRequested();
                            Guid particleId = reader.GetGuid(0);
                            Guid tilesetId = reader.GetGuid(1);
                            var particleRegionBounds_MinX = reader.GetInt32(2);
                            var particleRegionBounds_MinY = reader.GetInt32(3);
                            var particleRegionBounds_MaxX = reader.GetInt32(4);
                            var particleRegionBounds_MaxY = reader.GetInt32(5);
                            double particlePropertyPixelAreaIncludingInternalPorosity = reader.GetDouble(6);
                            double particlePropertyGreensArea = reader.GetDouble(7);
                            double particlePropertyPerimeterLength = reader.GetDouble(8);
                            double particlePropertyESD = reader.GetDouble(9);
                            double? maximumInscribedCircleUm = default;
                            // A null inscribed circle stays null rather than becoming 0.
                            if (!DBNull.Value.Equals(reader[10]))
                                maximumInscribedCircleUm = reader.GetDouble(10);
                            string particlePerimeterEncoded = reader.GetString(11);
                            string particleConvexHullEncoded = reader.GetString(12);
                            // A missing stage centroid coordinate becomes 0.
                            double stageCentroidX = reader.IsDBNull(13) ? 0 : reader.GetDouble(13);
                            double stageCentroidY = reader.IsDBNull(14) ? 0 : reader.GetDouble(14);
                            var particleStageCentroid = new PointDouble(stageCentroidX, stageCentroidY);

                            var particleFragmentId = reader.GetGuid(15);
                            var globalCenterX = reader.GetInt32(16);
                            var globalCenterY = reader.GetInt32(17);
                            int maskPixelsWidth = reader.GetInt32(18);
                            int maskPixelsHeight = reader.GetInt32(19);
                            string? diagnosticRouteStored = null;
                            if (!DBNull.Value.Equals(reader[20]))
                                diagnosticRouteStored = reader.GetString(20);
                            // This column must hold a value, since a DBNull here would fail the
                            // byte array cast.
                            byte[] encodedMaskStream = (byte[])reader.GetValue(21);
                            Guid? porosityId = default;
                            byte[]? porosityMask = null;
                            // The porosity mask is read only when a porosity id is present on the
                            // row.
                            if (!DBNull.Value.Equals(reader[porosityIdOrdinal]))
                            {
                                porosityId = reader.GetGuid(porosityIdOrdinal);
                                if (!DBNull.Value.Equals(reader[porosityMaskOrdinal]))
                                {
                                    porosityMask = (byte[]?)reader.GetValue(porosityMaskOrdinal);
                                }
                            }
                            // Returns the previous particle when this row continues it, so
                            // fragments accumulate on one object.
                            var particle = CreateParticleForRow(lastReadParticle, particleId, tilesetId, particleRegionBounds_MinX, particleRegionBounds_MinY, particleRegionBounds_MaxX, particleRegionBounds_MaxY, particlePropertyPixelAreaIncludingInternalPorosity, particlePropertyGreensArea, particlePropertyPerimeterLength, particlePropertyESD, maximumInscribedCircleUm, particlePerimeterEncoded, particleConvexHullEncoded, particleStageCentroid);
                            // A differing id marks the first row of a new particle.
                            if (lastReadParticle is null || particle.Id != lastReadParticle.Id)
                            {
                                // The limit is checked only when a new particle starts, so all
                                // rows of particles already taken are still read. Reading stops at
                                // the first row beyond the limit.
                                if (particles.Count >= maxParticlesToRead)
                                    break;
                                particles.AddLast(particle);
                            }
                            // Every row adds a fragment to its particle, whether the particle is
                            // new or continued.
                            var fragment = ParticleFragment.CreateFromRawDatabaseRead(particleFragmentId, particle, globalCenterX, globalCenterY, maskPixelsWidth, maskPixelsHeight, diagnosticRouteStored, encodedMaskStream);
                            ParticleFragmentPorosity? porosity = null;
                            if (porosityId != null)
                            {
                                porosity = ParticleFragmentPorosity.Create(fragment, porosityMask!);
                                fragment.SetPorosity(porosity);
                            }
                            particle.ParticleFragments.Add(fragment);
                            lastReadParticle = particle;
                        }
                    }
                }
            }
            return particles.ToArray();
        }

        /// <summary>
        /// With consecutive rows for ids A, A, B, the second A row returns the A object built by
        /// the first row, and the B row creates a new particle.
        /// </summary>
        private Particle CreateParticleForRow(Particle? existingParticle, Guid particleId, Guid tilesetId, int particleRegionBounds_MinX, int particleRegionBounds_MinY, int particleRegionBounds_MaxX, int particleRegionBounds_MaxY, double particlePropertyPixelAreaIncludingInternalPorosity, double particlePropertyGreensArea, double particlePropertyPerimeterLength, double particlePropertyESD, double? maximumInscribedCircleUm, string particlePerimeterEncoded, string particleConvexHullEncoded, PointDouble particleStageCentroid)
        {
            if (existingParticle is not null && existingParticle.Id == particleId)
                return existingParticle;
            return Particle.CreateParticleFromRawDatabaseRead(particleId, tilesetId, particleRegionBounds_MinX, particleRegionBounds_MinY, particleRegionBounds_MaxX, particleRegionBounds_MaxY, particlePropertyPixelAreaIncludingInternalPorosity, particlePropertyGreensArea, particlePropertyPerimeterLength, particlePropertyESD, maximumInscribedCircleUm, particlePerimeterEncoded, particleConvexHullEncoded, particleStageCentroid);
        }

        /// <summary>
        /// Runs a scalar query on a new connection for each access. It returns 0 for an empty, null
        /// or DBNull result, and also when the value is not a long.
        /// </summary>
        public long MaximumParticleSize
        {
            get
            {
                using (var context = contextFactory.Connect(DbConnectMode.ReadOnly))
                {
                    if (context.DbConnection.State == System.Data.ConnectionState.Closed)
                        context.DbConnection.Open();
                    using (var command = context.DbConnection.CreateCommand())
                    {
                        command.CommandText = RawSql.MaximumParticleLengthInBytes;
                        var result = command.ExecuteScalar();
                        if (DBNull.Value.Equals(result) || result is null)
                            return 0;
                        if (result is long particleLength)
                            return particleLength;
                        return 0;
                    }
                }
            }
        }


        /// <summary>
        /// Positions are counted in the area-descending order of LoadPaticleBatch. Cached positions
        /// are used only from readOffset up to the first gap. For example, with offset 10, count 5
        /// and positions 10 and 11 cached, two come from the cache and positions 12 to 14 are
        /// loaded. Cached positions after a gap are reloaded.
        /// </summary>
        public IList<ParticleData> ReadParticles(int readOffset, int particlesToRead, bool onlyBse, long maximumParticleSize, CancellationToken cancellationToken)
        {
            var particles = new List<ParticleData>();
            using (var context = contextFactory.Connect(DbConnectMode.ReadOnly))
            {
                var timeset = context.TileSets.First();
                int readFromCache = 0;
                for (int i = readOffset; i < readOffset + particlesToRead; i++)
                {
                    if (!(onlyBse ? particleIndexLoadedInCache_BseOnly.Contains(i) : particleIndexLoadedInCache_FullData.Contains(i)))
                        break;
                    var loadId = this.particleIndexToIdCache[i];
                    particles.Add(particleDataCache[loadId]);
                    readFromCache++;
                }
                // When the whole range was cached, no batch query runs.
                if (readFromCache == particlesToRead)
                    return particles;

                // The batch picks up at the first position that was not served from the cache.
                readOffset += readFromCache;
                particlesToRead -= readFromCache;

                // Near the end of the data the batch can hold fewer particles than requested, so
                // the result can be shorter than particlesToRead.
                var batch = LoadPaticleBatch(readOffset, particlesToRead, context);
                // Tracks each batch particle's absolute position so that the index caches stay
                // aligned with the ordering.
                int index = readOffset;
                foreach (var particle in batch)
                {
                    // A particle already cached by id is returned as it stands, unless full data
                    // is requested and the cached entry is not full data. Its index is not
                    // recorded, so later calls keep reloading this position.
                    if (particleDataCache.ContainsKey(particle.Id) && (onlyBse || particleIndexLoadedInCache_FullData.Contains(index)))
                    {
                        particles.Add(particleDataCache[particle.Id]);
                        index++;
                        continue;
                    }
                    var data = BuildParticleData(particle, context, onlyBse, cancellationToken);
                    // An entry cached earlier with BSE-only data is replaced by the full data.
                    particleDataCache[particle.Id] = data;
                    // The position mapping is overwritten with whatever particle the batch returns
                    // at that position now.
                    particleIndexToIdCache[index] = particle.Id;
                    particles.Add(data);
                    if (onlyBse)
                        particleIndexLoadedInCache_BseOnly.Add(index);
                    else
                        particleIndexLoadedInCache_FullData.Add(index);
                    index++;
                }
            }

            return particles;
        }

        /// <summary>
        /// Loads one particle with its fragments, their BSE data and its property data. Single()
        /// throws unless exactly one particle has this id.
        /// </summary>
        private Particle LoadParticle(Guid particleId, IXRayDbContext context)
        {
            var query = context.ParticlesWithBackground.Include(o => o.ParticleFragments).Include(o => o.ParticleFragments.Select(p => p.BSEData)).Include(o => o.PropertyData).Where(particle => particle.Id == particleId);
            return query.Select(o => new { o, ParticleFragments = o.ParticleFragments, PixelAreaIncludingInternalPorosity = o.PropertyData.PixelAreaIncludingInternalPorosity }).Select(o => o.o).Single();
        }

        /// <summary>
        /// Only particles with a composition properties row in the first tileset are paged, largest
        /// pixel area first. The Skip and Take offsets are the positions that ReadParticles caches,
        /// and the query runs without change tracking.
        /// </summary>
        private List<Particle> LoadPaticleBatch(int readOffset, int particlesToRead, IXRayDbContext context)
        {
            var tilesetId = context.TileSets.Select(ts => ts.Id).First();
            var batch = context.ParticleCompositionProperties.AsNoTracking().Include(pcp => pcp.Particle).Include(pcp => pcp.Particle.PropertyData).Where(pcp => pcp.Particle.TilesetId == tilesetId)
                .OrderByDescending(pcp => pcp.Particle.PropertyData.PixelAreaIncludingInternalPorosity)
                .Skip(readOffset).Take(particlesToRead).Select(pcp => pcp.Particle).ToList();
            return batch;
        }

        /// <summary>
        /// BSE-only requests get an empty classification list, while fragment data is read in every
        /// case. A full request can throw if the classification lookup table is empty.
        /// </summary>
        private ParticleData BuildParticleData(Particle particle, IXRayDbContext context, bool onlyBse, System.Threading.CancellationToken cancellationToken)
        {
            IReadOnlyCollection<ClassifiedPixelData> mineralClassificationDataList;
            if (onlyBse)
            {
                mineralClassificationDataList = new List<ClassifiedPixelData>();
            }
            else
            {
                mineralClassificationDataList = ReadClassifiedPixelData(context, particle, cancellationToken);
            }

            return new ParticleData(particle.Id, particle.ParticleStatus, particle.RegionBounds.Size, ReadFragmentData(particle, cancellationToken), mineralClassificationDataList);
        }

        private List<BseFragmentData> ReadFragmentData(Particle particle, System.Threading.CancellationToken cancellationToken)
        {
            var data = new List<BseFragmentData>();
            // If any fragment starts left of or above the particle's bounds, fragment minimums are
            // used as they stand; otherwise they are shifted into particle-local coordinates.
            var particleAdjustedToPorosity = particle.ParticleFragments.Any(p => p.RegionBounds_MinX < particle.RegionBounds_MinX || p.RegionBounds_MinY < particle.RegionBounds_MinY);
            foreach (var fragment in particle.ParticleFragments)
            {
                cancellationToken.ThrowIfCancellationRequested();
                // For example, with the particle minimum at (100, 200) and a fragment minimum at
                // (110, 205), the fragment is placed at (10, 5) with its own size.
                data.Add(new BseFragmentData(fragment.BSEData.BSE, new Rectangle(new Point(particleAdjustedToPorosity ? fragment.RegionBounds_MinX : fragment.RegionBounds_MinX - particle.RegionBounds_MinX, particleAdjustedToPorosity ? fragment.RegionBounds_MinY : fragment.RegionBounds_MinY - particle.RegionBounds_MinY), fragment.RegionBounds.Size), Array.Empty<Point>(), 0));
            }
            return data;
        }

        /// <summary>
        /// Collects this particle's measured point ids, then takes every pixel lookup inside the
        /// particle's inclusive bounding box. Only lookups whose measured point belongs to the
        /// particle are kept, because the box can also cover other particles' points.
        /// </summary>
        private List<ClassifiedPixelData> ReadClassifiedPixelData(IXRayDbContext context, Particle particle, System.Threading.CancellationToken cancellationToken)
        {
            // An empty lookup table means the dataset cannot be mapped to particles, so the method
            // throws rather than returning no pixels.
            if (!context.MeasuredPointParticleLookup.Any())
                throw new InvalidOperationException("Dataset must be reclassified sine october 2021 in order to have the MeasuredPointParticleLookup table populated in order to generate particle images", new MissingFieldException("Cannot find data in the MeasuredPointParticleLookup table"));
            var measuredPointIdForParticle = new HashSet<Guid>();
            foreach (var lookup in context.MeasuredPointParticleLookup.Where(lu => lu.ParticleId == particle.Id))
            {
                measuredPointIdForParticle.Add(lookup.MeasuredPointId);
            }
            var classificationLookups = context.PixelClassificationLookup.Where(pcl => pcl.GlobalPositionX >= particle.RegionBounds_MinX && pcl.GlobalPositionX <= particle.RegionBounds_MaxX && pcl.GlobalPositionY >= particle.RegionBounds_MinY && pcl.GlobalPositionY <= particle.RegionBounds_MaxY).Select(o => new { o.MeasuredPoint, o.GlobalPositionX, o.GlobalPositionY, o.MeasuredPoint.PixelClassification.DominantCompositionalRangeId }).ToList();

            var data = new List<ClassifiedPixelData>();
            foreach (var lookup in classificationLookups)
            {
                cancellationToken.ThrowIfCancellationRequested();
                if (measuredPointIdForParticle.Contains(lookup.MeasuredPoint.Id))
                {
                    var measuredPoint = lookup.MeasuredPoint;
                    // The colour is read from the compositional range once per range id and then
                    // reused for later pixels and particles.
                    if (!mineralColorCache.TryGetValue(lookup.DominantCompositionalRangeId, out var mineralColor))
                    {
                        var color = measuredPoint.PixelClassification.DominantCompositionalRange.Colour;
                        mineralColor = Color.FromArgb(color.A, color.R, color.G, color.B);
                        mineralColorCache[lookup.DominantCompositionalRangeId] = mineralColor;
                    }
                    // Offset between this pixel's global position and its measured point's
                    // position, used to move the represented region onto this pixel.
                    int offsetX = lookup.GlobalPositionX - measuredPoint.PositionX;
                    int offsetY = lookup.GlobalPositionY - measuredPoint.PositionY;
                    // Pixel position relative to the particle's minimum corner.
                    var pixelLocation = new Point(lookup.GlobalPositionX - particle.RegionBounds_MinX, lookup.GlobalPositionY - particle.RegionBounds_MinY);
                    // Left and top are clamped to the particle's origin, and right and bottom are
                    // clamped to the last column and row. For example, with the particle minimum X
                    // at 100, width 50, region Left 95, width 10 and offset 0, left becomes 0 and
                    // right becomes min(49, 10) = 10.
                    var left = Math.Max(0, measuredPoint.RepresentedRegion.Left + offsetX - particle.RegionBounds_MinX);
                    var top = Math.Max(0, measuredPoint.RepresentedRegion.Top + offsetY - particle.RegionBounds_MinY);
                    var representedRegion = Rectangle.FromLTRB(left, top, Math.Min(particle.RegionBounds.Width - 1, left + measuredPoint.RepresentedRegion.Width), Math.Min(particle.RegionBounds.Height - 1, top + measuredPoint.RepresentedRegion.Height));
                    data.Add(new ClassifiedPixelData(pixelLocation, mineralColor, representedRegion, measuredPoint.Mask.RepresentedRegionMask));
                }
            }
            return data;
        }
    }
}
