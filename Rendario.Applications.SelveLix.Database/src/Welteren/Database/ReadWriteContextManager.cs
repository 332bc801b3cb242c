/*
 * Gives many threads shared read access to an X-ray measurement SQLite database and serializes
 * writes against those reads. Each thread lazily gets its own ThreadContextAccess from a tracked
 * ThreadLocal, and each read method holds a read lock on one recursive ReaderWriterLockSlim while
 * it uses that context. Three of the four write methods go through
 * ShutDownReadThreadsAndPerformWriteAction, which takes the write lock, signals the shared
 * shutdown event, waits on every per-thread context, runs the write and then rebuilds the
 * ThreadLocal. X-ray lookups build raw SQL that filters on a bounds table. Grain writes sort their
 * entities on background tasks and insert them in one transaction.
 */
using Rendario.Applications.SelveLix.BasicTypes.Classification;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.Database;
using Rendario.Applications.SelveLix.Database.BulkInsert;
using Welteren.BasicTypes.Models.Particles;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Disposable;
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Data;
using System.Threading;
using System.Drawing;
using Rendario.Applications.SelveLix.BasicTypes.Models.Reports;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes.Models.Classification;
using System.Linq;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Collections;

namespace Welteren.Database
{
    public class ReadWriteContextManager : IReadWriteContextManager, IDisposable
    {
        /// <summary>
        /// Serves two purposes: it builds each per-thread read context, and each write path calls
        /// Connect(DbConnectMode.Write) on it for a separate connection.
        /// </summary>
        private readonly IXRayDbContextFactory _xrayDbFactory;
        /// <summary>
        /// Built with trackAllValues set to true, so Values can list every thread's context for
        /// shutdown. The write path replaces this instance after each write, so callers must not
        /// keep a reference to it.
        /// </summary>
        private ThreadLocal<ThreadContextAccess> _threadContext;
        /// <summary>
        /// SupportsRecursion lets a thread that already holds a read lock, for example through
        /// EnterReadLock, call the read methods here without deadlocking.
        /// </summary>
        private ReaderWriterLockSlim _readWriteLock;
        /// <summary>
        /// A ManualResetEvent stays signalled until Reset, so every context sees it. Only the write
        /// path resets it; Shutdown leaves it set.
        /// </summary>
        private EventWaitHandle _shutdownEvent;
        /// <summary>
        /// Only ever incremented, never reset, so the first context gets 1 and numbers keep rising
        /// across ThreadLocal rebuilds.
        /// </summary>
        private int _threadContextNumber;

        public ReadWriteContextManager(IXRayDbContextFactory xrayDbFactory)
        {
            _readWriteLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
            _xrayDbFactory = xrayDbFactory;
            _threadContext = CreateThreadLocalContexts();
            _shutdownEvent = new ManualResetEvent(false);
        }

        public void Shutdown()
        {
            // Runs without the write lock and never resets the event. ToList takes a snapshot of
            // the tracked contexts before waiting on each one.
            _shutdownEvent.Set();
            _threadContext.Values.ToList().ForEach(t => t.WaitToShutdown());
        }



        private ThreadLocal<ThreadContextAccess> CreateThreadLocalContexts()
        {
            return new ThreadLocal<ThreadContextAccess>(() =>
            {
                // Interlocked keeps the numbers unique when several threads create their contexts
                // at the same moment.
                var threadNumber = Interlocked.Increment(ref _threadContextNumber);

                return new ThreadContextAccess(_xrayDbFactory, _shutdownEvent, threadNumber);
            }, true);
        }

        private ThreadContextAccess GetThreadLocalContext()
        {
            // The first access on a thread runs the factory in CreateThreadLocalContexts; later
            // calls on that thread return the same context until the ThreadLocal is rebuilt.
            return _threadContext.Value;
        }

        public string GetXrayFilenameForDbConnection()
        {
            using (new DisposableReadLock(_readWriteLock))
            {
                // The read lock keeps a write from shutting down this thread's context while the
                // connection is being queried.
                return GetThreadLocalContext().RawContext.DbConnection.GetXrayFilenameForDbConnection();
            }
        }

        /// <summary>
        /// Enters a read lock. When the lock is released, dispose the enclosed value.
        /// </summary>
        /// <returns></returns>
        public IDisposable EnterReadLock()
        {
            // Dispose the result on the same thread that called this, because ReaderWriterLockSlim
            // read locks belong to the thread that entered them.
            return new DisposableReadLock(_readWriteLock);
        }

        public IReadOnlyList<IClassifiedGrainPoint> GetClassifiedPointsOverlappingBounds(Guid particleId, Point topLeft, Point bottomRight, 
            ConcurrentDictionary<Guid, SolidSolutionCompositionalRangeId> lookupCache, GrainSourceXrayLoad xrayType, bool populatePositionOnly, 
            IStitchInformation stitchInformation, CancellationToken cancellationToken)
        {
            // The lock covers the whole query, and the list is returned while the lock is still
            // held, before it is released on leaving the using.
            using (new DisposableReadLock(_readWriteLock))
                return GetThreadLocalContext().GetClassifiedPointsOverlappingBounds(particleId, topLeft, bottomRight, lookupCache, xrayType,
                    populatePositionOnly, stitchInformation, cancellationToken);
        }

        public Particle GetParticleForPosition(Guid tilesetId, Point position)
        {
            using (new DisposableReadLock(_readWriteLock))
                return GetThreadLocalContext().GetParticleForPosition(position);
        }

        public List<Grain> GetGrainsForParticle(Guid particleId, Rectangle intersectedScreenAndParticleBoundingBox)
        {
            using (new DisposableReadLock(_readWriteLock))
                return GetThreadLocalContext().GetGrainsForParticle(particleId, intersectedScreenAndParticleBoundingBox);
        }

        /// <summary>
        /// For example, x "a" and y "b" give SQRT(POWER(a, 2) + POWER(b, 2)), the Euclidean length
        /// used in the circle test.
        /// </summary>
        private static string SqlLength(string x, string y)
        {
            return "SQRT(POWER(" + x + ", 2) + POWER(" + y + ", 2))";
        }

        private static string GenerateSqlQueryForXraysInsideBoundingBox(Rectangle r, bool longCountOnly, bool purePhaseOnly)
        {
            // The bounding-box query is just the shared X-ray SELECT with the rectangle test as
            // its WHERE clause.
            var whereCondition = SqlIsInsideRectangle(r);

            return GenerateSqlQueryForXrays(longCountOnly, purePhaseOnly, whereCondition);
        }

        private static string SqlIsInsideRectangle(Rectangle r)
        {
            // Tests overlap, not containment, and every comparison includes its bound.
            // Rectangle(10, 20, 30, 40) gives Left 10, Right 40, Top 20 and Bottom 60, so a box
            // spanning x 40 to 45 still matches because its minX equals Right.
            return $@"
                -- these next four parameters are indexed inside a virtual table rtree to provide O(log(N)) rectangle hit-test query performance
                    pcb.maxX >= {r.Left}
                AND
                    pcb.minx <= {r.Right}
                AND
                    pcb.maxy >= {r.Top}
                AND
                    pcb.miny <= {r.Bottom}
                ";
        }

        private static string GenerateSqlQueryForXrays(bool longCountOnly, bool purePhaseOnly, string whereCondition)
        {
            // Both optional clauses start with AND, so they can only follow a non-empty
            // whereCondition.
            var longCountOnlyClause = longCountOnly ? "AND mp.IsLongAcquisition = 1" : string.Empty;
            // Keeps points whose stored composition JSON array has exactly one entry.
            var purePhaseOnlyClause = purePhaseOnly ? "AND json_array_length(pc.CompositionStore) = 1 " : string.Empty;

            // XrayCounts is worked out from the rate and time: a CountRate of 250 with a LiveTime
            // of 2 gives 500. Results come back in MeasuredPoints rowid order.
            return $@"
                SELECT
                        mp.Id,
                        mpgv.GlobalX,
                        mpgv.GlobalY,
                        mp.RawSpectrumId,
                        mp.LiveTime,
                        mp.RealTime,
                        mp.IsLongAcquisition,
                    -- we don't explicitly store the total xray counts but can back-compute it
                        pc.CountRate * mp.LiveTime as XrayCounts
                    FROM 
                        MeasuredPointGlobalView mpgv
                    JOIN 
                        MeasuredPoints mp ON mp.Id = mpgv.MeasuredPointId
                    JOIN 
                        PixelClassificationsBounds pcb ON pcb.id = mp.rowid
                    JOIN 
                        PixelClassifications pc ON pc.id = mp.Id
                    WHERE
                        {whereCondition}
                    {longCountOnlyClause}
                    {purePhaseOnlyClause}

                    -- sort into the original acquisition order
                    ORDER BY mp.rowid
                    ";
        }

        private static string GenerateSqlQueryForXraysInsideCircle(double x, double y, double radius, bool longCountOnly, bool purePhaseOnly)
        {
            // The circle is first reduced to an integer box that encloses it. For centre (10.5,
            // 4.2) and radius 3, the box spans x 7 to 14 and y 1 to 8, so the indexed bounds test
            // filters coarsely before the exact distance test.
            int minX = (int)Math.Floor(x - radius);
            int maxX = (int)Math.Ceiling(x + radius);
            int minY = (int)Math.Floor(y - radius);
            int maxY = (int)Math.Ceiling(y + radius);

            Rectangle boundingRectangle = Rectangle.FromLTRB(minX, minY, maxX, maxY);

            string boundingRectConditions = SqlIsInsideRectangle(boundingRectangle);

            // Invariant formatting keeps a decimal point in the SQL text, such as 10.5 rather than
            // 10,5, whatever the current culture.
            var distanceX = FormattableString.Invariant($"{x} - mpgv.GlobalX");
            var distanceY = FormattableString.Invariant($"{y} - mpgv.GlobalY");
            var condition = FormattableString.Invariant($"{SqlLength(distanceX, distanceY)} <= {radius}");

            // The rectangle test comes first, and the distance condition only narrows its matches.
            string allConditions = boundingRectConditions + " AND " + condition;

            return GenerateSqlQueryForXrays(longCountOnly, purePhaseOnly, allConditions);
        }

        public ICollection<GlobalXrayPosition> FindXraysInsideRectangle(Rectangle r, bool longCountOnly, bool purePhaseOnly)
        {
            // Every X-ray query funnels through FindXRays, so row mapping and locking live in one
            // place.
            var queryString = GenerateSqlQueryForXraysInsideBoundingBox(r, longCountOnly, purePhaseOnly);

            return FindXRays(queryString);
        }

        private ICollection<GlobalXrayPosition> FindXRays(string sqlQuery)
        {
            // A LinkedList keeps the SQL ORDER BY sequence, so callers receive points in
            // acquisition order.
            LinkedList<GlobalXrayPosition> xraysToRender = new LinkedList<GlobalXrayPosition>();
            using (new DisposableReadLock(_readWriteLock))
            {
                var context = GetThreadLocalContext().RawContext;

                // The per-thread connection may start closed. It is opened here and then left open
                // for later queries on this thread.
                if (context.DbConnection.State == ConnectionState.Closed)
                {
                    context.DbConnection.Open();
                }

                using (var command = context.DbConnection.CreateCommand())
                {
                    command.CommandText = sqlQuery;
                    // With SequentialAccess, columns must be read in the order the SELECT lists
                    // them. The initializer below follows that order, so keep the two in step when
                    // adding a column.
                    using (var reader = command.ExecuteReader(CommandBehavior.SequentialAccess))
                    {
                        int colId = reader.GetOrdinal("Id");
                        int colX = reader.GetOrdinal("GlobalX");
                        int colY = reader.GetOrdinal("GlobalY");
                        int colRawId = reader.GetOrdinal("RawSpectrumId");
                        int colLiveTime = reader.GetOrdinal("LiveTime");
                        int colRealTime = reader.GetOrdinal("RealTime");
                        int colLong = reader.GetOrdinal("IsLongAcquisition");
                        int colXrayCounts = reader.GetOrdinal("XrayCounts");

                        while (reader.Read())
                        {
                            // GlobalX, GlobalY and RawSpectrumId are read with GetInt32, so those
                            // columns must hold integers. IsLongAcquisition counts as true for any
                            // non-zero value.
                            xraysToRender.AddLast(new GlobalXrayPosition
                            {
                                MeasuredPointId = reader.GetGuid(colId),
                                GlobalPositionX = reader.GetInt32(colX),
                                GlobalPositionY = reader.GetInt32(colY),
                                RawSpectrumId = reader.GetInt32(colRawId),
                                LiveTime = reader.GetDouble(colLiveTime),
                                RealTime = reader.GetDouble(colRealTime),
                                WasLongAcquistion = reader.GetInt32(colLong) != 0,
                                XrayCounts = reader.GetDouble(colXrayCounts),
                            });
                        }
                    }
                }

            }

            return xraysToRender;
        }

        public ICollection<GlobalXrayPosition> FindXraysInsideCircle(double circleX, double circleY, double radius, bool longCountOnly, bool purePhaseOnly)
        {
            var queryString = GenerateSqlQueryForXraysInsideCircle(circleX, circleY, radius, longCountOnly, purePhaseOnly);

            return FindXRays(queryString);
        }

        /// <summary>
        /// A mutable struct holding one row of the X-ray query. The result collections store copies
        /// of it.
        /// </summary>
        public struct GlobalXrayPosition
        {
            public Guid MeasuredPointId { get; set; }
            public int GlobalPositionX { get; set; }
            public int GlobalPositionY { get; set; }
            public int RawSpectrumId { get; set; }
            public double LiveTime { get; set; }
            public double RealTime { get; set; }
            public bool WasLongAcquistion { get; set; }
            public double XrayCounts { get; set; }
        }

        public ICollection<Grain> LoadGrainsAndProperties(CancellationToken loaderCancellation, out Dictionary<Guid, SolidSolutionCompositionalRangeId> solidSolutionCompositionalRangeTypeSafeLookup,
            out string tilesetDescription, bool longCountOnly)
        {
            // Assigned before the lock so the out parameter is set even if the query or
            // cancellation throws later.
            solidSolutionCompositionalRangeTypeSafeLookup = new Dictionary<Guid, SolidSolutionCompositionalRangeId>();

            LinkedList<Grain> grainLists = new LinkedList<Grain>();
            using (new DisposableReadLock(_readWriteLock))
            {
                var dataContext = GetThreadLocalContext().RawContext;

                var tileset = dataContext.TileSets.FirstOrDefault();
                // Only the first TileSets row is used. "Unknown" covers both an empty table and a
                // null description.
                tilesetDescription = tileset?.Description ?? "Unknown";

                var grainPropertyQuery = dataContext.GrainsWithProperties();
                if (longCountOnly)
                {
                    // Adds the filter to the query before enumeration starts, so the database does
                    // the filtering.
                    grainPropertyQuery = grainPropertyQuery.Where(g => g.PropertyData.IsLongAcquisition);
                }

                foreach (var grain in grainPropertyQuery)
                {
                    // Checked once per grain. Throwing discards the grains collected so far,
                    // because the out dictionary and list never reach the caller.
                    if (loaderCancellation.IsCancellationRequested)
                    {
                        loaderCancellation.ThrowIfCancellationRequested();
                    }

                    // we will track every grain read since we will write them back out if they were touched by the user.
                    grainLists.AddLast(grain);

                    // we will construct a hash table containing all the unique solid solution ranges and store the centroid concentrations.
                    if (!solidSolutionCompositionalRangeTypeSafeLookup.ContainsKey(grain.CompositionalRangeId))
                    {
                        // Only the first grain seen for each CompositionalRangeId sets its entry.
                        // Later grains with the same id leave it unchanged.
                        solidSolutionCompositionalRangeTypeSafeLookup[grain.CompositionalRangeId] = grain.CompositionalRange.GetTypeSafeId;
                    }
                }
            }

            return grainLists;
        }

        public void SaveBulkModalMineralogy(Guid tilesetId, Dictionary<SolidSolutionCompositionalRangeId, VolumeWeight> rawBulkMineralogy)
        {
            ShutDownReadThreadsAndPerformWriteAction(() =>
            {
                // The write runs on its own write-mode connection while every per-thread read
                // context is shut down.
                using (var context = _xrayDbFactory.Connect(DbConnectMode.Write))
                {
                    // If the ROI doesn't exist, create it. 
                    var roi = context.RegionsOfInterest.FirstOrDefault(r =>
                        r.TileSetId == tilesetId && r.RoiNumber == RegionOfInterest.EntireMeasurementRoiCode);
                    // Looks for the ROI that covers the whole measurement for this tileset. It is
                    // created only when missing, so repeated saves reuse the same ROI.
                    if (roi == null)
                    {
                        // create a fake GRS ROI
                        roi = new RegionOfInterest(tilesetId, new Rectangle());
                        context.RegionsOfInterest.Add(roi);
                        // Saved straight away so the ROI row exists before the modal records that
                        // reference it are added.
                        context.SaveChanges();
                    }

                    List<ModalMinRoiRecord> records = new List<ModalMinRoiRecord>();
                    // Makes one record per mineralogy entry, using AreaMicronsSquare as the ROI
                    // volume. An empty dictionary still ensures the ROI exists but adds no
                    // records.
                    foreach (var kv in rawBulkMineralogy)
                    {
                        var solidSolutionId = kv.Key;
                        var roiVolume = kv.Value.AreaMicronsSquare;
                        records.Add(new ModalMinRoiRecord(tilesetId, solidSolutionId, roi, roiVolume));
                    }
                    context.RoiModalMinRecords.AddRange(records);

                    context.SaveChanges();
                }
            });
        }

        /// <summary>
        /// Takes the write lock first, so every reader entering through this class waits here. Then
        /// it signals and waits for each per-thread context to shut down before the write runs.
        /// Once the write is done, the event is reset and a fresh ThreadLocal is built, so later
        /// reads open new contexts instead of reusing ones that were shut down. The reset and
        /// recreation also run if the write action throws.
        /// </summary>
        internal void ShutDownReadThreadsAndPerformWriteAction(Action databaseWriteAction)
        {
            // A thread that already holds a read lock, for example from EnterReadLock, cannot take
            // this write lock: ReaderWriterLockSlim throws instead of upgrading, even with
            // recursion allowed.
            using (new DisposableWriteLock(_readWriteLock))
            {
                _shutdownEvent.Set();
                // The contexts are waited on while the write lock is held, so no new read can
                // start before they finish.
                _threadContext.Values.ToList().ForEach(t => t.WaitToShutdown());

                try
                {
                    // Exceptions from the write leave through the finally below, after the event
                    // is reset and the ThreadLocal is rebuilt.
                    databaseWriteAction();
                }
                finally
                {
                    _shutdownEvent.Reset();
                    _threadContext = CreateThreadLocalContexts();
                }
            }
        }

        public void WriteGrainData(
            ref ConcurrentBag<Grain> grainsToWrite, 
            ref ConcurrentBag<ParticleMineralProperty> particleMineralProperties, 
            ParticleWeightFactory particleWeightFactory,
            ref ConcurrentBag<ParticleSizeMetrics> newParticleSizeMetrics)
        {
            // A ref parameter cannot be captured by a lambda, so the bags go through locals and
            // are copied back afterwards.
            var grainsToWriteLocalCopy = grainsToWrite;
            var particleMineralPropertiesLocalCopy = particleMineralProperties;
            var newParticleSizeMetricsLocalCopy = newParticleSizeMetrics;
            ShutDownReadThreadsAndPerformWriteAction(() =>
            {
                SaveGrainDataToDatabase(
                    ref grainsToWriteLocalCopy, 
                    ref particleMineralPropertiesLocalCopy, 
                    particleWeightFactory,
                    ref newParticleSizeMetricsLocalCopy
                    );
            });

            // Copying back hands the caller the fresh empty bags that SaveGrainDataToDatabase
            // swapped in. If it returned early, the caller keeps the original bags.
            grainsToWrite = grainsToWriteLocalCopy;
            particleMineralProperties = particleMineralPropertiesLocalCopy;
            newParticleSizeMetrics = newParticleSizeMetricsLocalCopy;
        }

        public void WriteParticleWeightSummary(IEnumerable<ParticleCompositionProperty> particleCompositionSummaryData)
        {
            // Unlike the other writers, this runs without the write lock and without shutting down
            // reader contexts.
            using (var context = _xrayDbFactory.Connect(DbConnectMode.Write))
            {
                using (var transaction = context.OpenConnectionAndBeginTransaction())
                {
                    var particleCompositionPropertyWriter = new BatchParticleCompositionPropertyWriter(context, transaction);
                    particleCompositionPropertyWriter.WriteToDb(particleCompositionSummaryData);

                    transaction.Commit();
                }

                // Runs after the batch transaction has committed, to save any changes the context
                // itself tracks.
                context.SaveChanges();
            }
        }

        private static void ClearExistingGrainQuants(IXRayDbContext context)
        {
            // Opens the new write connection directly. The only caller calls this right after
            // Connect.
            context.DbConnection.Open();

            using (var command = context.DbConnection.CreateCommand())
            {
                // Removes every row, so the batch written next replaces the whole table. The
                // delete runs before the transaction opens, so a rollback of the batch does not
                // bring the old rows back.
                command.CommandText = "DELETE FROM GrainElementQuant";
                command.ExecuteNonQuery();
            }
        }

        public void WriteBatchGrainElementQuant(IEnumerable<GrainElementQuant> grainElementQuants)
        {
            ShutDownReadThreadsAndPerformWriteAction(() =>
            {
                using (var context = _xrayDbFactory.Connect(DbConnectMode.Write))
                {
                    // Clearing first means duplicate quant rows never build up across repeated
                    // calls.
                    ClearExistingGrainQuants(context);
                    
                    using (var transaction = context.OpenConnectionAndBeginTransaction())
                    {
                        var grainQuantWriter = new BatchGrainElementQuantWriter(context, transaction);
                        grainQuantWriter.WriteToDb(grainElementQuants);

                        transaction.Commit();
                    }
                }
            });
        }

        private void SaveGrainDataToDatabase(ref ConcurrentBag<Grain> grainsToWrite, ref ConcurrentBag<ParticleMineralProperty> particleMineralPropertiesToWrite, 
            ParticleWeightFactory particleWeightFactory, ref ConcurrentBag<ParticleSizeMetrics> newParticleSizeMetrics)
        {
            // if there are no grains to write, we don't need to open the database for writing.
            if (grainsToWrite.IsEmpty && particleMineralPropertiesToWrite.IsEmpty)
            {
                return;
            }

            // Each bag is swapped for an empty one, and the caller gets the new bags back through
            // the ref parameters. Items added to a new bag during this write wait for the next
            // write.
            var grainsToWriteLocalCopy = Interlocked.Exchange(ref grainsToWrite, new ConcurrentBag<Grain>());
            var particleSizeMetrics = Interlocked.Exchange(ref newParticleSizeMetrics, new ConcurrentBag<ParticleSizeMetrics>());
            var particleMineralProperties = Interlocked.Exchange(ref particleMineralPropertiesToWrite, new ConcurrentBag<ParticleMineralProperty>());

            // We start these slow tasks first to take advantage of the parallelism of the local computer
            var grainSortTask = SortGrainsIntoDbInsertOrder(grainsToWriteLocalCopy);
            var particleSizeMetricTask = SortParticleSizeMetricsIntoDbInsertOrder(particleSizeMetrics);
            var particleMineralPropertiesSortTask = SortParticleMineralPropertiesIntoDbInsertOrder(particleMineralProperties);
            // Both embedded sorts continue from grainSortTask, so they start only once the grains
            // are sorted.
            var grainAssociationSortTask = SortGrainAssociationIntoDbInsertOrder(grainSortTask);
            var modalMinRecordTask = SortGrainModalMinRecordIntoDbInsertOrder(grainSortTask);


            // Blocks until the grain and size metric sorts finish, before any connection opens.
            // The size metrics reach only the factory and are never written in this method.
            AddGrainWeightToParticleFactory(particleWeightFactory, grainSortTask, particleSizeMetricTask);


            // A single write connection and transaction hold every batch that follows, so they
            // commit together or not at all.
            using (var context = _xrayDbFactory.Connect(DbConnectMode.Write))
            {
                using (var transaction = context.OpenConnectionAndBeginTransaction())
                {
                    try
                    {
                        // Wait for all the grains to have been re-sorted into ID order
                        grainSortTask.Wait();
                        var sortedGrains = grainSortTask.Result;

                        var grainWriter = new BatchGrainWriter(context, transaction);
                        grainWriter.WriteToDb(sortedGrains);
                    }
                    catch (SQLiteException) { throw; }

                    try
                    {
                        // grab the properties from all the sorted grains and save them
                        grainSortTask.Wait();
                        // The task is already complete, so this Wait returns at once. Grain
                        // properties are written in the same order as the sorted grains.
                        var sortedGrainProperties = grainSortTask.Result.Select(g => g.PropertyData);
                        var grainPropertyWriter = new BatchGrainPropertyWriter(context, transaction);
                        grainPropertyWriter.WriteToDb(sortedGrainProperties);
                    }
                    catch (SQLiteException) { throw; }

                    try
                    {
                        // Modal records depend on the sorted grains, so grains and properties are
                        // written before them.
                        modalMinRecordTask.Wait();
                        var modalMinRecords = modalMinRecordTask.Result;
                        var modalMinRecordWriter = new BatchGrainModalMinWriter(context, transaction);
                        modalMinRecordWriter.WriteToDb(modalMinRecords);
                    }
                    catch (SQLiteException) { throw; }

                    try
                    {
                        // ditto with associations
                        grainAssociationSortTask.Wait();
                        // An exception in any block is rethrown unchanged, which leaves the
                        // transaction uncommitted when it is disposed.
                        var associations = grainAssociationSortTask.Result;
                        var grainAssociationWriter = new BatchGrainAssociationWriter(context, transaction);
                        grainAssociationWriter.WriteToDb(associations);
                    }
                    catch (SQLiteException) { throw; }

                    try
                    {
                        particleMineralPropertiesSortTask.Wait();
                        var sortedParticleMineralProperties = particleMineralPropertiesSortTask.Result;
                        var particleMineralPropertyWriter = new BatchParticleMineralPropertyWriter(context, transaction);
                        particleMineralPropertyWriter.WriteToDb(sortedParticleMineralProperties);
                    }
                    catch (SQLiteException) { throw; }

                    // Reached only after all five batches succeed: grains, grain properties, modal
                    // records, associations, then particle mineral properties.
                    transaction.Commit();
                }
            }
        }

        /// <summary>
        /// Sort the grains back to the order given by their SQLite primary keys so we can use a faster insertion method (b-tree order)
        /// We will need this when writing child grains, etc
        /// This database engine is optimized to perform SQLite primary key order insertions as they are rapidly generated.
        /// This task is always the first in a chain that represent slower but independent write operations that can be parallelized.
        /// Next, do the particle size metrics since those can be batch processed and are similar to the particle weights (actually use the weights)
        /// </summary>
        /// <param name="unsortedGrains"></param>
        /// <returns></returns>
        private static System.Threading.Tasks.Task<List<Grain>> SortGrainsIntoDbInsertOrder(IEnumerable<Grain> unsortedGrains)
            => SqliteGuidSorter.SortBySqlGuid(unsortedGrains, g => g.Id);

        private static System.Threading.Tasks.Task<List<ParticleMineralProperty>> SortParticleMineralPropertiesIntoDbInsertOrder(ConcurrentBag<ParticleMineralProperty> unsortedParticleMineralProperties)
            => SqliteGuidSorter.SortBySqlGuid(unsortedParticleMineralProperties, pmp => pmp.Id);

        /// <summary>
        /// Size metrics are keyed by ParticleGuid, not by an Id of their own.
        /// </summary>
        private static System.Threading.Tasks.Task<List<ParticleSizeMetrics>> SortParticleSizeMetricsIntoDbInsertOrder(ConcurrentBag<ParticleSizeMetrics> unsortedParticleSizeMetrics)
            => SqliteGuidSorter.SortBySqlGuid(unsortedParticleSizeMetrics, psm => psm.ParticleGuid);

        /// <summary>
        /// This routine performs a second sort on embedded entities of grains. 
        /// </summary>
        /// <param name="grainSortTask"></param>
        /// <returns></returns>
        private static System.Threading.Tasks.Task<List<ModalMinRecord>> SortGrainModalMinRecordIntoDbInsertOrder(
            System.Threading.Tasks.Task<List<Grain>> grainSortTask)
            => SqliteGuidSorter.SortEmbeddedEntityFromPreviousTask(grainSortTask,
                sortedGrains => sortedGrains.SelectMany(g => g.ModalMinRecords).ToList(),
                mmr => mmr.Id);

        /// <summary>
        /// Flattens the associations of every sorted grain into one list, then sorts that list by
        /// association Id.
        /// </summary>
        private static System.Threading.Tasks.Task<List<GrainAssociation>> SortGrainAssociationIntoDbInsertOrder(
            System.Threading.Tasks.Task<List<Grain>> grainSortTask)
            => SqliteGuidSorter.SortEmbeddedEntityFromPreviousTask(grainSortTask,
                sortedGrains => sortedGrains.SelectMany(g => g.Associations).ToList(),
                ga => ga.Id);

        private static void AddGrainWeightToParticleFactory(ParticleWeightFactory particleWeightFactory, 
            System.Threading.Tasks.Task<List<Grain>> grainSortTask, System.Threading.Tasks.Task<List<ParticleSizeMetrics>> particleSizeMetricSort)
        {
            // wait for both sorts to be finished (these are in parallel)
            System.Threading.Tasks.Task.WaitAll(particleSizeMetricSort, grainSortTask);
            // Both tasks have finished by now, so Result returns without blocking.
            var grains = grainSortTask.Result;
            var particleSizeMetric = particleSizeMetricSort.Result;

            // write the particle weights, need to do all of them even if the grain was skipped
            particleWeightFactory.AddGrainsWithProperties(grains, particleSizeMetric);
        }

        #region IDisposable Support

        private bool disposedValue;
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // Shutdown waits on each context first, and only then are the ThreadLocal,
                    // lock and event disposed.
                    Shutdown();
                    _threadContext.Dispose();
                    _readWriteLock.Dispose();
                    _shutdownEvent.Dispose();
                }

                // Nulling the fields means any method called after disposal fails with a
                // NullReferenceException rather than using disposed objects.
                _threadContext = null;
                _readWriteLock = null;
                _shutdownEvent = null;

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // Calls only Dispose(true). No finalizer appears in this class.
            Dispose(true);
        }

        #endregion
    }
}
