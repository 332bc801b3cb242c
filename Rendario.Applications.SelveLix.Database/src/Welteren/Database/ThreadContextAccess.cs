/*
 * Keeps a read-only x-ray database context open on a dedicated thread and runs spatial lookups
 * against it. The constructor starts the thread and blocks until the thread has connected and run
 * a warm-up query; a failure during setup is rethrown from the constructor. The context stays open
 * until the shutdown event is signalled, as WaitToShutdown does; then the thread disposes the
 * context and clears the field. The query methods read the context field on whatever thread calls
 * them. A nested helper builds SQL text against an R-tree bounds table and streams the rows, which
 * become classified grain points with deferred composition and mask decoding.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Database;
using Welteren.BasicTypes.Models;
using Welteren.BasicTypes.Models.Recipe;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Disposable;

namespace Welteren.Database
{
    public class ThreadContextAccess
    {
        /// <summary>
        /// Set exactly once per setup path, either after the warm-up query succeeds or after setup
        /// fails; the constructor waits on it.
        /// </summary>
        private readonly ManualResetEvent _setupCompletedEvent;
        /// <summary>
        /// Assigned by the context thread; null before Connect returns and again after the thread
        /// ends.
        /// </summary>
        private IXRayDbContext _xrayDbContext;
        /// <summary>
        /// Supplied by the caller; when it is signalled, the context thread disposes the context
        /// and exits.
        /// </summary>
        private readonly EventWaitHandle _shutdownEvent;
        private Thread _contextThread;
        /// <summary>
        /// Written by the context thread before it sets _setupCompletedEvent, and read by the
        /// constructor only after that wait.
        /// </summary>
        private Exception _setupException;

        /// <summary>
        /// threadContextNumber is used only to name the thread.
        /// </summary>
        public ThreadContextAccess(IXRayDbContextFactory contextFactory, EventWaitHandle shutdownEvent,
            int threadContextNumber)
        {
            _setupCompletedEvent = new ManualResetEvent(false);
            _shutdownEvent = shutdownEvent;

            _contextThread = CreateBackgroundLocalThreadForContext(contextFactory, threadContextNumber);
            _contextThread.Start();
            // Blocks until the thread signals that setup finished or failed, so a constructed
            // instance has a usable context.
            _setupCompletedEvent.WaitOne();
            if (_setupException != null)
            {
                // ExceptionDispatchInfo rethrows the setup failure on the constructing thread
                // while keeping its original stack trace.
                ExceptionDispatchInfo.Capture(_setupException).Throw();
            }
        }

        private Thread CreateBackgroundLocalThreadForContext(IXRayDbContextFactory contextFactory,
            int threadContextNumber)
        {
            var thread = new Thread(() =>
            {
                try
                {
                    // The using block keeps the context alive while the thread waits, and disposes
                    // it once the shutdown event is signalled.
                    using (_xrayDbContext = contextFactory.Connect(DbConnectMode.ReadOnly))
                    {
                        // performance improvements, based on lots of tests
                        _xrayDbContext.Configuration.AutoDetectChangesEnabled = false;
                        _xrayDbContext.Configuration.EnsureTransactionsForFunctionsAndCommands = false;
                        _xrayDbContext.Configuration.ValidateOnSaveEnabled = false;

                        // warmup the database connection so that the first time you load a screen it does not take any longer
                        var firstTileSet = _xrayDbContext.TileSets.FirstOrDefault();

                        // Setup is signalled after the warm-up query; a failure in Connect or the
                        // query is passed back to the constructor instead.
                        _setupCompletedEvent.Set();
                        // Parks this thread, holding the context open, until the shutdown event is
                        // set.
                        _shutdownEvent.WaitOne();
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in Connect or the warm-up query is recorded first, and only then
                    // is the constructor released.
                    _setupException = ex;
                    _setupCompletedEvent.Set();
                }

                // Cleared on both the normal and the failure path, so RawContext returns null once
                // the thread has ended.
                _xrayDbContext = null;
            }) { Name = $"ThreadContextAccessThread {threadContextNumber}" };

            return thread;
        }

        public void WaitToShutdown()
        {
            // Join waits until the thread has left the using block, so the context is disposed
            // when this method returns.
            _shutdownEvent.Set();
            _contextThread.Join();
            _contextThread = null;
        }

        public List<Grain> GetGrainsForParticle(Guid particleId, Rectangle intersectedScreenAndParticleBoundingBox)
        {
            // Right and Bottom are X+Width and Y+Height, e.g. Rectangle(10,20,30,40) gives x1=10,
            // y1=20, x2=40, y2=60.
            var x1 = intersectedScreenAndParticleBoundingBox.X;
            var y1 = intersectedScreenAndParticleBoundingBox.Y;
            var x2 = intersectedScreenAndParticleBoundingBox.Right;
            var y2 = intersectedScreenAndParticleBoundingBox.Bottom;

            // Keeps grains whose region bounds overlap the box on both axes, with inclusive edges:
            // a grain with MinX 40 still matches x2=40. Include loads PropertyData in the same
            // query; AsNoTracking skips change tracking.
            var grains = _xrayDbContext.GrainsWithBackground.Include(g => g.PropertyData).AsNoTracking()
                .Where(g => g.ParticleId == particleId)
                .Where(g => g.RegionBounds_MaxX >= x1 && g.RegionBounds_MinX <= x2 &&
                            g.RegionBounds_MaxY >= y1 && g.RegionBounds_MinY <= y2);

            return grains.ToList();
        }

        public Particle GetParticleForPosition(Point position)
        {
            // The point query below runs a raw command on DbConnection, which needs an open
            // connection; the EF queries open their own.
            if (_xrayDbContext.DbConnection.State == ConnectionState.Closed)
            {
                _xrayDbContext.DbConnection.Open();
            }

            var x = position.X;
            var y = position.Y;

            // Passing the same point as both corners finds classified points whose bounds contain
            // it, across all particles.
            var possibleCandidateMppIds = ClassifiedGrainPointSqlQueryFactory
                .CreateSinglePointQuery(_xrayDbContext, x, y).Select(o => o.MeasuredPoint_Id).ToList();
            var anyOverlapping = possibleCandidateMppIds.Any();
            if (!anyOverlapping)
            {
                return null;
            }

            // The SQL has no ORDER BY, so when several points overlap, the one used is whichever
            // row came back first.
            var measuredPointId = possibleCandidateMppIds.First();
            // Resolves the particle through the measured-point-to-particle lookup; returns null if
            // no particle is linked.
            var firstParticle = _xrayDbContext.MeasuredPointParticleLookup.AsNoTracking()
                .Join(_xrayDbContext.ParticlesWithBackground, mppl => mppl.ParticleId, particle => particle.Id,
                    (mppl, particle) => new { mppl, MatchedParticle = particle })
                .Where(o => o.mppl.MeasuredPointId == measuredPointId)
                .Select(o => o.MatchedParticle)
                .FirstOrDefault();
            return firstParticle;
        }

        /// <summary>
        /// Null before setup completes and after shutdown.
        /// </summary>
        internal IXRayDbContext RawContext => _xrayDbContext;

        public IReadOnlyList<IClassifiedGrainPoint> GetClassifiedPointsOverlappingBounds(Guid particleId,
            Point topLeft, Point bottomRight,
            ConcurrentDictionary<Guid, SolidSolutionCompositionalRangeId> solidSolutionLookupCache,
            GrainSourceXrayLoad xrayType, bool populateGlobalPositionOnly, IStitchInformation stitchInformation,
            CancellationToken cancellationToken)
        {
            if (_xrayDbContext.DbConnection.State == ConnectionState.Closed)
            {
                _xrayDbContext.DbConnection.Open();
            }

            var x1 = topLeft.X;
            var y1 = topLeft.Y;
            // -1 because RTree returns right_x and bottom_y as <= instead of <
            var x2 = bottomRight.X - 1;
            var y2 = bottomRight.Y - 1;

            // Without a shared cache, a local one is used, so compositional range lookups are
            // reused only within this call.
            if (solidSolutionLookupCache == null)
            {
                solidSolutionLookupCache = new ConcurrentDictionary<Guid, SolidSolutionCompositionalRangeId>();
            }

            // The position-only path reads just the eight position and bounds columns; the other
            // point properties stay at their defaults.
            if (populateGlobalPositionOnly)
            {
                var queryResults = ClassifiedGrainPointSqlQueryFactory
                    .CreatePositionOnlyQuery(_xrayDbContext, particleId, x1, y1, x2, y2, cancellationToken).Select(o =>
                        new ClassifiedGrainPoint
                        {
                            MeasuredPointId = o.MeasuredPoint_Id,
                            GlobalPosition = new Point(o.GlobalPositionX, o.GlobalPositionY),
                            IsLongAcquisition = o.IsLongAcquisition,
                            GlobalRepresentedRegion = o.ClassifiedPointGlobalBounds
                        }).ToList();

                return queryResults;
            }
            else
            {
                var queryResults = ClassifiedGrainPointSqlQueryFactory
                    .CreateFullDatabaseQuery(_xrayDbContext, particleId, x1, y1, x2, y2, cancellationToken);
                // The initial capacity of 8192 only presizes the list; more rows still fit.
                var returnValue = new List<IClassifiedGrainPoint>(8192);

                // Rows are streamed from the open reader while this loop runs; cancellation is
                // checked before each row.
                foreach (var it in queryResults)
                {
                    {
                        // updates cache and reuses solid solution reference for all future cache hits
                        var dominantCompositionalRangeId = it.DominantCompositionalRangeId;
                        // On a cache miss, the range is loaded with Find and converted with
                        // GetTypeSafeId. AddOrUpdate stores the same value even if another caller
                        // added the key in the meantime.
                        if (!solidSolutionLookupCache.TryGetValue(dominantCompositionalRangeId,
                            out var typeSafeCompositionalRange))
                        {
                            typeSafeCompositionalRange = _xrayDbContext.CompositionalRanges
                                .Find(dominantCompositionalRangeId)
                                .GetTypeSafeId;

                            solidSolutionLookupCache.AddOrUpdate(dominantCompositionalRangeId,
                                typeSafeCompositionalRange,
                                (a, b) => typeSafeCompositionalRange);
                        }

                        // A null confidence was already turned into 0, so it counts as
                        // unclassified, as does any value of 0 or below.
                        var isClassified = it.AnalysisConfidence > 0;

                        // Both decoders are lambdas handed to NonThreadSafeLazy and are not
                        // invoked here; they capture the row object `it`, which holds the raw
                        // store string and mask bytes.
                        var compositionStoreDecoder = new NonThreadSafeLazy<List<PixelEncodedComposition>>(() =>
                            PixelClassification.DecodePixelClassificationCompositionStore(
                                it.PixelClassificationCompositionStore));
                        var representedRegionMask = new NonThreadSafeLazy<byte[,,]>(() =>
                            XrayMaskFactory.DecompressMaskAsOpenCvMask(it.RepresentedRegionMaskBitfieldLZ4,
                                it.ClassifiedPointGlobalBounds));

                        IClassifiedGrainPoint classifiedGrainPoint = new ClassifiedGrainPoint
                        {
                            MeasuredPointId = it.MeasuredPoint_Id,
                            IsClassified = isClassified,
                            DominantCompositionalRange = typeSafeCompositionalRange,
                            Composition = compositionStoreDecoder,
                            GlobalPosition = new Point(it.GlobalPositionX, it.GlobalPositionY),
                            GlobalRepresentedRegion = it.ClassifiedPointGlobalBounds,
                            RepresentedRegionMask = representedRegionMask,
                            IsLongAcquisition = it.IsLongAcquisition
                        };

                        returnValue.Add(classifiedGrainPoint);
                    }
                }

                return returnValue;
            }
        }

        // contrarian rule #377 I wrote it by hand instead of LinqToSql because it's a complex join and performance testing 
        // showed better performance. Also, I've been bitten in the past by creating a single Linq query and thus making
        // an ORM back that query with no intermediate indexes.
        // DO NOT MODIFY THE SQL QUERY WITHOUT CHECKING THE PERF VIA Microsoft SQL PLUGIN QUERY PLANNER
        private class ClassifiedGrainPointSqlQueryFactory
        {
            /// <summary>
            /// Each instance is one result row; the fields other than the id, positions, bounds and
            /// long-acquisition flag are set only by the full query.
            /// </summary>
            public Guid MeasuredPoint_Id;
            public double AnalysisConfidence;
            public byte[] RepresentedRegionMaskBitfieldLZ4;
            public bool IsLongAcquisition;
            public string PixelClassificationCompositionStore;
            public Guid DominantCompositionalRangeId;

            public int GlobalPositionX { get; set; }
            public int GlobalPositionY { get; set; }
            public Rectangle ClassifiedPointGlobalBounds { get; set; }

            /// <summary>
            /// Filtered to a particle; reads position and bounds columns only.
            /// </summary>
            public static IEnumerable<ClassifiedGrainPointSqlQueryFactory> CreatePositionOnlyQuery(
                IXRayDbContext context, Guid? particleId, int x1, int y1, int x2, int y2,
                CancellationToken cancellationToken)
            {
                return RunQueryInternal(context, particleId, x1, y1, x2, y2, cancellationToken, false);
            }

            /// <summary>
            /// Filtered to a particle; also reads confidence, mask, composition store and dominant
            /// range.
            /// </summary>
            public static IEnumerable<ClassifiedGrainPointSqlQueryFactory> CreateFullDatabaseQuery(
                IXRayDbContext context, Guid? particleId, int x1, int y1, int x2, int y2,
                CancellationToken cancellationToken)
            {
                return RunQueryInternal(context, particleId, x1, y1, x2, y2, cancellationToken, true);
            }

            /// <summary>
            /// Uses one point as both corners with no particle filter; the default token never
            /// cancels.
            /// </summary>
            public static IEnumerable<ClassifiedGrainPointSqlQueryFactory> CreateSinglePointQuery(
                IXRayDbContext context, int x1, int y1, CancellationToken cancellationToken = default(CancellationToken))
            {
                return RunQueryInternal(context, null, x1, y1, x1, y1, cancellationToken, false);
            }

            private static IEnumerable<ClassifiedGrainPointSqlQueryFactory> RunQueryInternal(
                IXRayDbContext context, Guid? particleId, int x1, int y1, int x2,
                int y2,
                CancellationToken cancellationToken, bool populateAllFields)
            {
                // The command runs on the context's DbConnection, which callers open beforehand.
                using (var cmd = context.DbConnection.CreateCommand())
                {
                    var sqlText =
                        GenerateSqlQuery(particleId, x1, y1, x2, y2, populateAllFields);
                    cmd.CommandText = sqlText;

                    // SequentialAccess requires columns to be read in rising index order, which is
                    // why the reads below go from 0 to 11 in sequence.
                    using (var reader = cmd.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        // This is an iterator, so the command runs only when enumeration starts.
                        // The reader and command are disposed when enumeration ends or its
                        // enumerator is disposed.
                        while (reader.Read())
                        {
                            // A cancel request throws OperationCanceledException inside the
                            // caller's foreach, before the next row is read.
                            cancellationToken.ThrowIfCancellationRequested();

                            var measuredPointId = reader.GetGuid(0);
                            var globalPositionX = reader.GetInt32(1);
                            var globalPositionY = reader.GetInt32(2);
                            var isLongAcquisition = reader.GetBoolean(3);

                            var minX = reader.GetInt32(4);
                            var maxX = reader.GetInt32(5);
                            var minY = reader.GetInt32(6);
                            var maxY = reader.GetInt32(7);
                            // Width and height come from the column differences, e.g. minX 10 and
                            // maxX 25 give width 15.
                            var classifiedPointGlobalBounds =
                                new Rectangle(minX, minY, maxX - minX, maxY - minY);
                            if (!populateAllFields)
                            {
                                yield return new ClassifiedGrainPointSqlQueryFactory
                                {
                                    MeasuredPoint_Id = measuredPointId,
                                    GlobalPositionX = globalPositionX,
                                    GlobalPositionY = globalPositionY,
                                    ClassifiedPointGlobalBounds = classifiedPointGlobalBounds,
                                    IsLongAcquisition = isLongAcquisition
                                };
                            }
                            else
                            {
                                // GetValueOrDefault below turns a missing confidence into 0.
                                var analysisConfidence = reader.GetNullableDouble(8);

                                // A database NULL mask becomes a null byte array rather than an
                                // empty one.
                                var representedRegionMaskBitfieldLZ4 = DBNull.Value.Equals(reader[9])
                                    ? null
                                    : (byte[])reader.GetValue(9);

                                var pixelClassificationCompositionStore = reader.GetString(10);
                                var dominantCompositionalRangeId = reader.GetGuid(11);

                                yield return new ClassifiedGrainPointSqlQueryFactory
                                {
                                    MeasuredPoint_Id = measuredPointId,
                                    GlobalPositionX = globalPositionX,
                                    GlobalPositionY = globalPositionY,
                                    ClassifiedPointGlobalBounds = classifiedPointGlobalBounds,
                                    AnalysisConfidence = analysisConfidence.GetValueOrDefault(),
                                    RepresentedRegionMaskBitfieldLZ4 = representedRegionMaskBitfieldLZ4,
                                    IsLongAcquisition = isLongAcquisition,
                                    PixelClassificationCompositionStore = pixelClassificationCompositionStore,
                                    DominantCompositionalRangeId = dominantCompositionalRangeId
                                };
                            }
                        }
                    }
                }
            }

            /// <summary>
            /// Returns empty text when there is no particle id; GenerateSqlQuery then also leaves
            /// out the lookup join.
            /// </summary>
            private static string GenerateGuidSqlContraint(Guid? particleId)
            {
                if (!particleId.HasValue)
                {
                    return string.Empty;
                }

                // The id is written into the SQL text as a hex literal rather than passed as a
                // parameter.
                var hexParticleId = DatabaseGuidFactory.AsHexSqlReady(particleId.Value);
                var retVal = "\r\n-- note the + symbol in front of the column disables using the index on this column. \r\n" +
                             "-- Otherwise the query plan incorrectly starts with that index instead of the rtee \r\n" +
                             "\r\nAND\r\n    +mppl.Particle_Id = " + hexParticleId;

                return retVal;
            }

            private static string GenerateSqlQuery(Guid? particleId, int x1, int y1, int x2, int y2,
                bool populateAllFields)
            {
                var particleConstraint = GenerateGuidSqlContraint(particleId);
                // The join is added only when the particle filter is present, because only that
                // filter uses the mppl alias.
                var particleJoin = particleConstraint.Any()
                    ? "\r\nJOIN\r\n    MeasuredPointParticleLookup AS mppl ON mp.Id = mppl.MeasuredPoint_Id "
                    : string.Empty;

                // Both lists start with the same eight columns, matching reader indexes 0–7; the
                // full list adds confidence, mask, composition store and dominant range at indexes
                // 8–11.
                var defaultColumnNames = populateAllFields
                    ? "\r\nmp.Id,\r\npc.GlobalPositionX AS GlobalPositionX, \r\npc.GlobalPositionY AS GlobalPositionY, \r\nmp.IsLongAcquisition AS IsLongAcquisition,\r\npc.GlobalRepresentedRegionBounds_MinX AS GlobalRepresentedRegionBounds_MinX, \r\npc.GlobalRepresentedRegionBounds_MaxX AS GlobalRepresentedRegionBounds_MaxX, \r\npc.GlobalRepresentedRegionBounds_MinY AS GlobalRepresentedRegionBounds_MinY, \r\npc.GlobalRepresentedRegionBounds_MaxY AS GlobalRepresentedRegionBounds_MaxY ,\r\npc.AnalysisConfidence AS AnalysisConfidence, \r\npc.RepresentedRegionMaskBitfieldLZ4 AS RepresentedRegionMaskBitfieldLZ4, \r\npc.CompositionStore AS CompositionStore, \r\npc.DominantCompositionalRangeId AS DominantCompositionalRangeId"
                    : "\r\nmp.Id,\r\npc.GlobalPositionX AS GlobalPositionX, \r\npc.GlobalPositionY AS GlobalPositionY, \r\nmp.IsLongAcquisition AS IsLongAcquisition,\r\npc.GlobalRepresentedRegionBounds_MinX AS GlobalRepresentedRegionBounds_MinX, \r\npc.GlobalRepresentedRegionBounds_MaxX AS GlobalRepresentedRegionBounds_MaxX, \r\npc.GlobalRepresentedRegionBounds_MinY AS GlobalRepresentedRegionBounds_MinY, \r\npc.GlobalRepresentedRegionBounds_MaxY AS GlobalRepresentedRegionBounds_MaxY ";


                // The coordinates are interpolated directly; with x1=0, y1=0, x2=99, y2=49 the
                // query keeps boxes with maxX ≥ 0, minX ≤ 99, maxY ≥ 0 and minY ≤ 49. pcb is
                // joined to MeasuredPoints by rowid.
                var sqlQuery = $@"SELECT {defaultColumnNames}
FROM 
    PixelClassificationsBounds pcb
JOIN 
	MeasuredPoints AS mp ON pcb.id = mp.rowid
JOIN
    PixelClassifications AS pc on pc.Id = mp.Id

{particleJoin}

WHERE

-- these next four parameters are indexed inside a virtual table rtree to provide O(log(N)) rectangle hit-test query performance
    pcb.maxX >= {x1}
AND
    pcb.minx <= {x2}
AND
    pcb.maxy >= {y1}
AND
    pcb.miny <= {y2}

-- optionally add in the GUID Particle ID constraint here
{particleConstraint}
";
                return sqlQuery;
            }
        }

        /// <summary>
        /// A plain property holder; in position-only mode the composition, mask, dominant range and
        /// IsClassified keep their defaults.
        /// </summary>
        private class ClassifiedGrainPoint : IClassifiedGrainPoint
        {
            public Guid MeasuredPointId { get; set; }
            public bool IsClassified { get; set; }
            public bool IsLongAcquisition { get; set; }
            public SolidSolutionCompositionalRangeId DominantCompositionalRange { get; set; }
            public NonThreadSafeLazy<List<PixelEncodedComposition>> Composition { get; set; }
            public Point GlobalPosition { get; set; }
            public Rectangle GlobalRepresentedRegion { get; set; }
            public NonThreadSafeLazy<byte[,,]> RepresentedRegionMask { get; set; }
        }
    }
}
