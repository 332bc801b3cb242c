/*
 * Loads minerals, secondary lists, particles, grains and grain associations from the reporting
 * database and assembles them into in-memory lookup structures. The constructor builds the mineral
 * table first and then the secondary lists from the entity context, because the lists are matched
 * against that table. ReadParticles then runs three raw SQL passes in a fixed order: particles for
 * a tileset, grains attached to those particles, and associations attached to those grains. Each
 * raw SQL read goes through ReadDatabase, which opens the shared connection only if it is closed
 * and closes it afterwards.
 */
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Rendario.Applications.SelveLix.BasicTypes.SolidSolutions;
using Rendario.Applications.SelveLix.Database;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Linq;
using FModels = Rendario.Applications.SelveLix.BasicTypes.Models;
using FReportTypes = Rendario.Applications.SelveLix.Report.Types;

using Rqm = Welteren.Report.Query.Common.ReportingTypes;

namespace Welteren.Report.Query.Common.GroupFilteringHelpers
{
    /// <summary>
    /// Keeps the mineral table and secondary lists for the life of the instance, while particle
    /// data is read again on each ReadParticles call.
    /// </summary>
    public class ReportingDatabaseFactory : IReportingDatabaseFactory
    {
        private readonly IDbConnection _dbConnection;
        private readonly IXRayDbContext _context;
        private readonly Dictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> _mineralIdToMineral;
        private readonly List<Rqm.ISecondaryList> _secondaryLists;

        public ReportingDatabaseFactory(IXRayDbContext context)
        {
            _context = context;
            _dbConnection = _context.DbConnection;
            // Order matters here: _dbConnection must be set before the mineral read, and
            // ReadSecondaryLists reads _mineralIdToMineral, so the table has to be built first.
            _mineralIdToMineral = BuildMineralIdLookupTable();
            _secondaryLists = ReadSecondaryLists();
        }

        public IReadOnlyDictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> MineralIdToMineral => _mineralIdToMineral;
        public IReadOnlyList<Rqm.ISecondaryList> SecondaryLists => _secondaryLists;

        /// <summary>
        /// Each call queries the database three times. maxParticles limits both the SQL and the
        /// number of non-background particles kept, and only grains of kept particles are loaded.
        /// </summary>
        public List<Rqm.IParticleInfo> ReadParticles(Guid tilesetId, int maxParticles = int.MaxValue)
        {
            var particles = BuildParticles(tilesetId, maxParticles);
            var grainLut = PopulateGrainsInParticles(particles);
            // Associations are only attached to grains in grainLut, so this step has to follow
            // grain population.
            AssignGrainAssociations(_dbConnection, grainLut);
            return particles.Values.ToList();
        }

        private List<Rqm.ISecondaryList> ReadSecondaryLists()
        {
            var secondaryLists = BuildSecondaryLists(_mineralIdToMineral);
            // The per-mineral list goes after the lists read from the database.
            secondaryLists.Add(CreateMineralBasedSecondaryList(_mineralIdToMineral));
            return secondaryLists;
        }

        /// <summary>
        /// Gives every mineral its own entry, reusing the mineral Guid as the entry id and the
        /// mineral name as its label; for example, a table of three minerals yields one list with
        /// three single-mineral entries.
        /// </summary>
        public static Rqm.ISecondaryList CreateMineralBasedSecondaryList(IReadOnlyDictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> mineralIdToMineral)
        {
            var secondaryList = new Rqm.SecondaryList(Rqm.SecondaryListId.DefaultIdForUngroupedSecondaryList, Rqm.SecondaryListId.DefaultNameForUngroupedSecondaryList);

            foreach (var kvp in mineralIdToMineral)
            {
                var entryToAttachMineralTo = new Rqm.SecondaryListEntry(FReportTypes.StronglyTypedGuid<Rqm.SecondaryListEntryId>.Create(kvp.Key.AsGuid), kvp.Value.Name);
                entryToAttachMineralTo.CompositionalRangesInEntry.Add(kvp.Key, kvp.Value);
                secondaryList.ReportingGroups[entryToAttachMineralTo.Id] = entryToAttachMineralTo;
            }
            return secondaryList;
        }

        /// <summary>
        /// Returns one MineralInfo per id: the rows from the density query, then a porosity entry
        /// and an unclassified entry if that query did not already supply them.
        /// </summary>
        private Dictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> BuildMineralIdLookupTable()
        {
            Dictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> minerals = new Dictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral>();

            // add minerals
            ReadDatabase(_dbConnection, RawSql.GetMineralDensities, (reader) =>
            {
                var id = FReportTypes.StronglyTypedGuid<Rqm.CompositionalRangeId>.Create(reader.GetGuid(0));
                var name = reader.GetString(1);
                var density = FReportTypes.Densitygcm3.Create(reader.GetDouble(2));
                // When the query returns an id more than once, the first row is kept and later
                // ones are ignored.
                if (!minerals.ContainsKey(id))
                {
                    minerals.Add(id, new Rqm.MineralInfo(id, name, density));
                }
            });

            // Porosity is always present afterwards, with density 1.0 when the database did not
            // provide it.
            if (!minerals.ContainsKey(Rqm.CompositionalRangeId.PorosityId))
            {
                var x1 = 1.0;
                minerals.Add(Rqm.CompositionalRangeId.PorosityId, new Rqm.MineralInfo(Rqm.CompositionalRangeId.PorosityId, "Porosity", FReportTypes.Densitygcm3.Create(x1)));
            }

            var unclassifiedName = SolidSolutionCompositionalRangeId.Unclassified.SolidSolutionName.AsString;

            // The unclassified entry is only added if this query returns a row; with no rows the
            // table has no unclassified mineral.
            if (!minerals.ContainsKey(Rqm.CompositionalRangeId.UnclassifiedId))
            {
                // should lookup in database first
                ReadDatabase(_dbConnection, RawSql.GetUnclassifiedDensity, (reader) =>
                {
                    var density = FReportTypes.Densitygcm3.Create(reader.GetDouble(0));
                    // Only the first returned density is used if several rows come back.
                    if (!minerals.ContainsKey(Rqm.CompositionalRangeId.UnclassifiedId))
                    {
                        minerals.Add(Rqm.CompositionalRangeId.UnclassifiedId, new Rqm.MineralInfo(Rqm.CompositionalRangeId.UnclassifiedId, unclassifiedName, density));
                    }
                });
            }

            return minerals;
        }

        /// <summary>
        /// The callback returns false to stop ReadDatabase early once the limit is passed, instead
        /// of reading every remaining row.
        /// </summary>
        private Dictionary<Rqm.ParticleId, Rqm.IParticleInfo> BuildParticles(Guid tilesetId, int maxParticles)
        {
            Dictionary<Rqm.ParticleId, Rqm.IParticleInfo> particles = new Dictionary<Rqm.ParticleId, Rqm.IParticleInfo>();
            int particlesRead = 0;
            ReadDatabase(_dbConnection, RawSql.GetAllParticlesForTileset(tilesetId, maxParticles: maxParticles), (reader) =>
            {
                var particleId = FReportTypes.StronglyTypedGuid<Rqm.ParticleId>.Create(reader.GetGuid(0));
                var areaFromRow = FReportTypes.StronglyTypedDouble<FReportTypes.AreaMicronsSquared>.Create(reader.GetDouble(1));
                var perimeterFromRow = FReportTypes.StronglyTypedDouble<FReportTypes.LengthMicrons>.Create(reader.GetDouble(2));
                var densityFromRow = FReportTypes.Densitygcm3.Create(reader.GetDouble(3));
                var weightFromRow = FReportTypes.StronglyTypedDouble<FReportTypes.WeightGrams>.Create(reader.GetDouble(4));

                // Background rows are skipped before the counter is touched, so they never count
                // toward maxParticles.
                if (particleId == Rqm.ParticleId.BackgroundId)
                    return true;

                // Post-increment check: with maxParticles = 2 the first two rows see 0 and 1 and
                // are added, the third sees 2 and stops the read. With 0, the first non-background
                // row stops it and nothing is returned.
                if (particlesRead++ >= maxParticles)
                    return false;

                // A repeated particle id would make Dictionary.Add throw.
                particles.Add(particleId, new Rqm.ParticleInfo(particleId, areaFromRow, perimeterFromRow, densityFromRow, weightFromRow));
                return true;
            });

            return particles;
        }

        /// <summary>
        /// Builds a grain lookup and, as a side effect, fills each loaded particle's Grains
        /// collection with the same grain objects.
        /// </summary>
        private Dictionary<Rqm.GrainId, Rqm.IClassificationGrain> PopulateGrainsInParticles(Dictionary<Rqm.ParticleId, Rqm.IParticleInfo> particleIdToParticle)
        {
            Dictionary<Rqm.GrainId, Rqm.IClassificationGrain> grainLut = new Dictionary<Rqm.GrainId, Rqm.IClassificationGrain>();
            ReadDatabase(_dbConnection, RawSql.GetAllGrains, (reader) =>
            {
                var grainId = FReportTypes.StronglyTypedGuid<Rqm.GrainId>.Create(reader.GetGuid(0));
                var mineralId = FReportTypes.StronglyTypedGuid<Rqm.CompositionalRangeId>.Create(reader.GetGuid(1));
                var areaFromRow = FReportTypes.StronglyTypedDouble<FReportTypes.AreaMicronsSquared>.Create(reader.GetDouble(2));
                var perimeterFromRow = FReportTypes.StronglyTypedDouble<FReportTypes.LengthMicrons>.Create(reader.GetDouble(3));
                var particleId = FReportTypes.StronglyTypedGuid<Rqm.ParticleId>.Create(reader.GetGuid(4));

                if(grainId.AsGuid == Grain.BackgroundGrainId)
                {
                    return;
                }

                // Grains of particles not loaded (background, past the limit or from another
                // tileset) are dropped, so they never reach grainLut.
                if (!particleIdToParticle.ContainsKey(particleId))
                {
                    return;
                }

                Rqm.IReportingMineral mineral;
                if (MineralIdToMineral.ContainsKey(mineralId))
                {
                    mineral = MineralIdToMineral[mineralId];
                }
                else
                {
                    // An unknown mineral aborts the whole read rather than skipping the grain.
                    throw new KeyNotFoundException(string.Format("Could not find mineral for {0}", mineralId));
                }

                var newGrain = new Rqm.GrainInfo(grainId, mineral, areaFromRow, perimeterFromRow);
                // A repeated grain id throws here before the particle is touched.
                grainLut.Add(grainId, newGrain);
                particleIdToParticle[particleId].Grains.Add(grainId, newGrain);
            });

            return grainLut;
        }

        /// <summary>
        /// Each row adds one directed association to the first grain only; the second grain id is
        /// not checked against grainLut.
        /// </summary>
        private void AssignGrainAssociations(IDbConnection dbConnection, Dictionary<Rqm.GrainId, Rqm.IClassificationGrain> grainLut)
        {
            ReadDatabase(dbConnection, RawSql.GetAllGrainAssociations, (reader) =>
            {
                var grainAssociatedWithOtherGrain = FReportTypes.StronglyTypedGuid<Rqm.GrainId>.Create(reader.GetGuid(0));
                var otherGrain = FReportTypes.StronglyTypedGuid<Rqm.GrainId>.Create(reader.GetGuid(1));
                var associationLineNormalLength = FReportTypes.StronglyTypedDouble<FReportTypes.LengthMicrons>.Create(reader.GetDouble(2));

                Rqm.IClassificationGrain clsGrain;
                // Rows whose first grain was not loaded are skipped.
                if (!grainLut.TryGetValue(grainAssociatedWithOtherGrain, out clsGrain))
                {
                    return;
                }

                clsGrain.AddGrainAssociations(new Rqm.GrainAssociationInfo(otherGrain, associationLineNormalLength));
            });
        }

        /// <summary>
        /// The four steps depend on each other: entries need their list to exist, minerals need
        /// their entry to exist, and stripping only makes sense after minerals are attached.
        /// </summary>
        private List<Rqm.ISecondaryList> BuildSecondaryLists(Dictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> mineralIdToMineral)
        {
            var secondaryListIdToSecondaryList = ReadTopLevelSecondaryListTables(_context);

            ReadSecondaryListEntriesForAllSecodaryLists(_context, secondaryListIdToSecondaryList);

            ReadMineralsWithinSecondaryListEntries(_context, mineralIdToMineral, secondaryListIdToSecondaryList);

            // Entries left with no known minerals, for example because every mineral they name is
            // missing from the table, are removed here.
            StripOutUnusedSecondaryListEntries(secondaryListIdToSecondaryList);

            return secondaryListIdToSecondaryList.Values.Cast<Rqm.ISecondaryList>().ToList();
        }

        private static void StripOutUnusedSecondaryListEntries(Dictionary<Rqm.SecondaryListId, Rqm.SecondaryList> secondaryLists)
        {
            foreach (KeyValuePair<Rqm.SecondaryListId, Rqm.SecondaryList> kvp in secondaryLists)
            {
                var secondaryList = kvp.Value;

                // Keys are copied into a list first because removing from a Dictionary while
                // enumerating it throws.
                var reportingGroupsToRemove = secondaryList.ReportingGroups.Where(rg => !rg.Value.CompositionalRangesInEntry.Any()).Select(o => o.Key).ToList();
                reportingGroupsToRemove.ForEach(o =>
                {
                    secondaryList.ReportingGroups.Remove(o);
                });
            }
        }

        private static void ReadMineralsWithinSecondaryListEntries(IXRayDbContext context, Dictionary<Rqm.CompositionalRangeId, Rqm.IReportingMineral> mineralIdToMineral, Dictionary<Rqm.SecondaryListId, Rqm.SecondaryList> secondaryLists)
        {
            // Include eagerly loads each entry's ReportingGroup so ReportingSecondaryListId is
            // available below.
            var entriesWithJoinedMinerals = context.ReportingGroupEntries.Include(o => o.ReportingGroup).ToList();

            foreach (var entry in entriesWithJoinedMinerals)
            {
                var mineralId = FReportTypes.StronglyTypedGuid<Rqm.CompositionalRangeId>.Create(entry.SolidSolutionCompositionalRangeId);
                Rqm.IReportingMineral mineral;
                // Entries naming a mineral that is not in the table are skipped silently.
                if (mineralIdToMineral.TryGetValue(mineralId, out mineral))
                {
                    var secondaryListEntryId = FReportTypes.StronglyTypedGuid<Rqm.SecondaryListEntryId>.Create(entry.ReportingGroupId);
                    var secondaryListId = FReportTypes.StronglyTypedGuid<Rqm.SecondaryListId>.Create(entry.ReportingGroup.ReportingSecondaryListId);
                    // Both indexers throw KeyNotFoundException if the group or its list was not
                    // loaded in the earlier steps.
                    secondaryLists[secondaryListId].ReportingGroups[secondaryListEntryId].CompositionalRangesInEntry.Add(mineralId, mineral);
                }
            }
        }

        private static void ReadSecondaryListEntriesForAllSecodaryLists(IXRayDbContext context, Dictionary<Rqm.SecondaryListId, Rqm.SecondaryList> secondaryLists)
        {
            var entries = context.ReportingGroups.ToList();

            foreach (var secondaryListEntry in entries)
            {
                var id = FReportTypes.StronglyTypedGuid<Rqm.SecondaryListEntryId>.Create(secondaryListEntry.Id);
                var secondaryListId = FReportTypes.StronglyTypedGuid<Rqm.SecondaryListId>.Create(secondaryListEntry.ReportingSecondaryListId);
                var displayName = secondaryListEntry.DisplayName;
                var newSecondaryListEntry = new Rqm.SecondaryListEntry(id, displayName);

                Rqm.SecondaryList secondaryList;
                // Every reporting group must belong to a list loaded by
                // ReadTopLevelSecondaryListTables; otherwise the build fails.
                if (!secondaryLists.TryGetValue(secondaryListId, out secondaryList))
                {
                    throw new KeyNotFoundException("Datrabase weirdness");
                }
                // Indexer assignment, so a repeated entry id replaces the earlier entry.
                secondaryList.ReportingGroups[id] = newSecondaryListEntry;
            }
        }

        private static Dictionary<Rqm.SecondaryListId, Rqm.SecondaryList> ReadTopLevelSecondaryListTables(IXRayDbContext context)
        {
            var secondaryLists = new Dictionary<Rqm.SecondaryListId, Rqm.SecondaryList>();
            // Dictionary.Add throws if two lists share an id.
            foreach (ReportingSecondaryList sl in context.SecondaryLists.ToList())
            {
                var id = FReportTypes.StronglyTypedGuid<Rqm.SecondaryListId>.Create(sl.Id);
                var displayName = sl.DisplayName;
                var newSecondaryList = new Rqm.SecondaryList(id, displayName);
                secondaryLists.Add(id, newSecondaryList);
            }

            return secondaryLists;
        }

        /// <summary>
        /// Reads rows until the reader is exhausted or parseData returns false. The reader and
        /// command are disposed, and the connection is closed only if this call opened it.
        /// </summary>
        private static void ReadDatabase(IDbConnection dbConnection, string sql, Func<IDataReader, bool> parseData)
        {
            using (new OpenConnectionAndCloseUponDispose(dbConnection))
            {
                using (var command = dbConnection.CreateCommand())
                {
                    command.CommandText = sql;
                    using (var reader = command.ExecuteReader())
                    {

                        while (reader.Read())
                        {
                            if (!parseData(reader))
                            {
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adapter for callbacks that never stop early: every row is read.
        /// </summary>
        private static void ReadDatabase(IDbConnection dbConnection, string sql, Action<IDataReader> parseData)
        {
            ReadDatabase(dbConnection, sql, (dataReader) => { parseData(dataReader); return true; });
        }

        /// <summary>
        /// Records whether it opened the connection: only a Closed connection is opened and later
        /// closed, and any other state is left as it was found.
        /// </summary>
        private sealed class OpenConnectionAndCloseUponDispose : IDisposable
        {
            private readonly bool _needsClose;
            private readonly IDbConnection _dbConnection;

            public OpenConnectionAndCloseUponDispose(IDbConnection dbConnection)
            {
                _dbConnection = dbConnection;
                if (_dbConnection.State == ConnectionState.Closed)
                {
                    _needsClose = true;
                    _dbConnection.Open();
                }
            }

            public void Dispose()
            {
                if (_needsClose)
                {
                    _dbConnection.Close();
                }
            }
        }
    }
}
