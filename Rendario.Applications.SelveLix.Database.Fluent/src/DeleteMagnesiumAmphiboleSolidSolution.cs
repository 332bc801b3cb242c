/*
 * Migration that deletes every solid solution whose mineral set is contained in another solution's
 * set, together with its SolidSolutionMinerals rows. Up loads all solutions, fills each one's
 * mineral ids with one query per solution, compares the sets pairwise in memory and finally
 * deletes the recorded ids. The comparison must follow the mineral loading, since until then every
 * set is empty. Down throws, so deleted rows cannot be restored by this migration.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Linq;

    using FluentMigrator;

    [Migration(201908051722)]
    public class DeleteMagnesiumAmphiboleSolidSolution: MeltetraMigration
    {
        /// <summary>
        /// In-memory record of one solution; MineralsIds starts empty and is filled by
        /// BuildSolidSolutionMineralDictionary.
        /// </summary>
        private class SolidSolution
        {
            public HashSet<Guid> MineralsIds { get; } = new HashSet<Guid>();

            public Guid SolidSolutionId { get; set; }
            public string SolidSolutionName { get; set; }
        }

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
                                   {
                                       var solidSolutions = GetSolidSolutions(c, t);
                                       BuildSolidSolutionMineralDictionary(c, t, solidSolutions);
                                       // The comparison happens entirely in memory, so the
                                       // deletions below are based on the sets as they were before
                                       // any row was removed.
                                       var mineralSubSetSolidSolutions = FindSolidSolutionSubsets(solidSolutions);

                                       RemoveSolidSolutionSubsets(c, t, mineralSubSetSolidSolutions);
                                   });
        }

        /// <summary>
        /// Deletes the link rows before the solution row itself, reusing one command for both
        /// statements within the transaction.
        /// </summary>
        private void RemoveSolidSolutionSubsets(IDbConnection c, IDbTransaction t, Dictionary<Guid, string> solidSolutionSubsets)
        {
            // Each id is deleted independently, so the order of the dictionary does not matter.
            foreach (var kvp in solidSolutionSubsets)
            {
                var id = kvp.Key;
                using (var deleteSolidSolutionMineralsCommand = c.CreateCommand())
                {
                    deleteSolidSolutionMineralsCommand.Transaction = t;
                    deleteSolidSolutionMineralsCommand.CommandText =
                        "DELETE FROM SolidSolutionMinerals WHERE SolidSolution_Id=@SolidSolutionId";
                    deleteSolidSolutionMineralsCommand.Parameters.Add(
                        new SQLiteParameter("@SolidSolutionId", DbType.Guid) { Value = id });
                    deleteSolidSolutionMineralsCommand.ExecuteNonQuery();
                    deleteSolidSolutionMineralsCommand.CommandText = "DELETE FROM SolidSolution WHERE Id=@SolidSolutionId";
                    deleteSolidSolutionMineralsCommand.Parameters.Add(
                        new SQLiteParameter("@SolidSolutionId", DbType.Guid) { Value = id });
                    deleteSolidSolutionMineralsCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Tests every ordered pair, so cost grows with the square of the solution count, and
        /// returns recorded ids mapped to their names. Example: with A {x,y,z}, B {x,y} and C {x},
        /// B is recorded because A is larger and holds both x and y, while C is skipped by the
        /// count check even though it lies inside both.
        /// </summary>
        private Dictionary<Guid, string> FindSolidSolutionSubsets(List<SolidSolution> solidSolutionsMinerals)
        {
            var mineralSubsetsSolidSolutionsIds = new Dictionary<Guid, string>();

            for (var i = 0; i < solidSolutionsMinerals.Count; ++i)
            {
                var possibleSubsetSolidSolution = solidSolutionsMinerals[i];
                // A single-mineral solution would fall inside any set holding that mineral, so
                // only sets of two or more are candidates.
                if (possibleSubsetSolidSolution.MineralsIds.Count > 1)
                {
                    for (var j = 0; j < solidSolutionsMinerals.Count; j++)
                    {
                        if (i != j)
                        {
                            var largerListSolidSolution = solidSolutionsMinerals[j];
                            // Stops at the first solution that contains every mineral; of identical
                            // sets, the earliest is kept. The
                            // dictionary key prevents the same id from being recorded twice.
                            if ((j < i || largerListSolidSolution.MineralsIds.Count > possibleSubsetSolidSolution.MineralsIds.Count)
                                && this.DoesMineralListContainAllMinerals(
                                possibleSubsetSolidSolution.MineralsIds,
                                largerListSolidSolution.MineralsIds))
                            {
                                mineralSubsetsSolidSolutionsIds[possibleSubsetSolidSolution.SolidSolutionId] =
                                    possibleSubsetSolidSolution.SolidSolutionName;
                                break;
                            }
                        }
                    }
                }
            }

            return mineralSubsetsSolidSolutionsIds;
        }

        /// <summary>
        /// Returns false at the first mineral missing from the larger set; an empty subset returns
        /// true, which the caller's count check keeps from mattering.
        /// </summary>
        private bool DoesMineralListContainAllMinerals(HashSet<Guid> mineralSubSet, HashSet<Guid> largerMineralList)
        {
            foreach (var mineralGuid in mineralSubSet)
            {
                if (!largerMineralList.Contains(mineralGuid))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Adds to the MineralsIds of the objects in the list passed in, issuing one SELECT per
        /// solution; a solution with no link rows keeps an empty set.
        /// </summary>
        private void BuildSolidSolutionMineralDictionary(IDbConnection c, IDbTransaction t, List<SolidSolution> solidSolutions)
        {
            foreach (var solidSolution in solidSolutions)
            {
                using (var selectMineralsInSolidSolution = c.CreateCommand())
                {
                    selectMineralsInSolidSolution.Transaction = t;
                    selectMineralsInSolidSolution.CommandText =
                        "SELECT Mineral_Id FROM SolidSolutionMinerals WHERE SolidSolution_Id=@SolidSolutionId";
                    selectMineralsInSolidSolution.Parameters.Add(
                        new SQLiteParameter("@SolidSolutionId", DbType.Guid) { Value = solidSolution.SolidSolutionId });
                    using (var mineralRowReader = selectMineralsInSolidSolution.ExecuteReader())
                    {
                        while (mineralRowReader.Read())
                        {
                            var mineralId = mineralRowReader.GetGuid(0);
                            solidSolution.MineralsIds.Add(mineralId);
                        }
                    }
                }
            }
        }

        private List<SolidSolution> GetSolidSolutions(IDbConnection c, IDbTransaction t)
        {
            var solidSolutionMineralsIds = new List<SolidSolution>();

            // Despite the command's name, the query reads every SolidSolution row; filtering by
            // mineral count happens later in FindSolidSolutionSubsets.
            using (var selectSolidSolutionWithAtLeastTwoMinerals = c.CreateCommand())
            {
                selectSolidSolutionWithAtLeastTwoMinerals.Transaction = t;
                selectSolidSolutionWithAtLeastTwoMinerals.CommandText =
                    "SELECT Id,Name FROM SolidSolution";

                using (var r = selectSolidSolutionWithAtLeastTwoMinerals.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var solidSolutionId = r.GetGuid(0);
                        var solidSolutionName = r.GetString(1);

                        solidSolutionMineralsIds.Add(
                            new SolidSolution
                            {
                                SolidSolutionId = solidSolutionId,
                                SolidSolutionName = solidSolutionName
                            });
                    }
                }
            }

            return solidSolutionMineralsIds;
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
