/*
 * Replaces the element composition stored in MineralComponent for three minerals, found by name,
 * with the fixed percentage tables held here. Up first checks that each table sums to 100 within
 * 0.1, so a bad table throws before the connection callback runs. Inside the migration
 * transaction, each mineral that exists has its component rows deleted and one row per element
 * inserted, while missing minerals are skipped. If at least one mineral was rewritten, LiveTime is
 * cleared on every MineralReferenceSpectra row. The anyMineralsUpdated flag is set inside the
 * callback's loop and read after it.
 */
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using FluentMigrator;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// We've found a variance of quite a few mineral compositions, and hence replacing each composition with a vendor supplied one.
    /// </summary>
    [Migration(201609071128)]
    public class UpdateGypsumChemistry : MeltetraMigration
    {
        // Atomic numbers
        private const int Hydrogen = 1;
        private const int Oxygen = 8;
        private const int Sodium = 11;
        private const int Magnesium = 12;
        private const int Aluminium = 13;
        private const int Silicon = 14;
        private const int Sulfur = 16;
        private const int Potassium = 19;
        private const int Calcium = 20;
        private const int Titanium = 22;
        private const int Iron = 26;

        /// <summary>
        /// Keys are atomic numbers and values are percentages; the four entries add to exactly 100
        /// (2.34 + 55.76 + 18.62 + 23.28).
        /// </summary>
        private static readonly Dictionary<int, double> GypsumChemistry = new Dictionary<int, double>()
        {
            {Hydrogen, 2.34},
            {Oxygen, 55.76},
            {Sulfur, 18.62},            
            {Calcium, 23.28},
        };

        /// <summary>
        /// These ten element percentages add to 100.000, which the check in Up requires to within
        /// 0.1.
        /// </summary>
        private static readonly Dictionary<int, double> IlliteSmectite_60_40 = new Dictionary<int, double>
        {
            {Hydrogen, 2.422},
            {Oxygen, 51.726},
            {Sodium, 0.576},
            {Magnesium, 0.624},
            {Aluminium, 14.198},
            {Silicon, 21.498},
            {Potassium, 5.832},
            {Calcium, 0.292},
            {Titanium, 0.258},
            {Iron, 2.574},
        };

        private static readonly Dictionary<int, double> IlliteSmectite_70_30 = new Dictionary<int, double>
        {
            {Hydrogen, 2.154},
            {Oxygen, 49.662},
            {Sodium, 0.532},
            {Magnesium, 0.728},
            {Aluminium, 14.926},
            {Silicon, 21.671},
            {Potassium, 6.804},
            {Calcium, 0.219},
            {Titanium, 0.301},
            {Iron, 3.003},
        };

        /// <summary>
        /// Keys are the names passed to the mineral lookups; a name that yields Guid.Empty is
        /// skipped rather than failing the migration.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<int, double>> MineralsToUpdate = new Dictionary
            <string, Dictionary<int, double>>
        {
            {"Gypsum", GypsumChemistry },
            {"Illite/Smectite 70-30", IlliteSmectite_70_30 },
            {"Illite/Smectite 60-40", IlliteSmectite_60_40 },

        };
        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            var anyMineralsUpdated = false;
            ValidateChemistryValuesSumTo100Percent(MineralsToUpdate);
            Execute.WithConnection((c, t) =>
                                   {
                                       foreach (var kvp in MineralsToUpdate)
                                       {
                                           var mineralName = kvp.Key;
                                           var newChemistry = kvp.Value;
                                           var mineralGuid = RawSqlMigrations.GetMineralGuid(c, t, mineralName);
                                           if (mineralGuid == Guid.Empty)
                                           {
                                               continue;
                                           }
                                           // Deleting before inserting matters: both act on the
                                           // same mineral's rows, so the reverse order would
                                           // remove the new components too.
                                           DeleteAllExistingElementsForMineral(c,t, mineralGuid);
                                           InsertNewChemistry(c, t, mineralName, newChemistry);
                                           anyMineralsUpdated = true;
                                       }
                                       // The reset covers all reference spectra, not only those of
                                       // the rewritten minerals, and is skipped when none of the
                                       // three names was found.
                                       if (anyMineralsUpdated)
                                       {
                                           using (var cmd = c.CreateCommand())
                                           {
                                               cmd.Transaction = t;
                                               cmd.CommandText = "UPDATE MineralReferenceSpectra SET LiveTime=null";
                                               cmd.ExecuteNonQuery();
                                           }
                                       }
                                   });
        }

        private static void ValidateChemistryValuesSumTo100Percent(
            Dictionary<string, Dictionary<int, double>> mineralsToUpdate)
        {
            foreach (var kvp in mineralsToUpdate)
            {
                // Example: 99.95 passes with a gap of 0.05, while 99.8 throws because its gap of
                // 0.2 exceeds 0.1; the check works in both directions, so 100.2 also throws.
                var sum = kvp.Value.Sum(kvp1 => kvp1.Value);
                if (Math.Abs(100 - sum) > 0.1)
                {
                    throw new Exception(string.Format("New mineral chemistry must sum to 100% - mineral {0} only summed to {1}",
                                                      kvp.Key,
                                                      sum));
                }
            }
        }

        /// <summary>
        /// Removes every MineralComponent row for the given mineral id; with a single parameter,
        /// the IN list is an equality test.
        /// </summary>
        private static void DeleteAllExistingElementsForMineral(IDbConnection c, IDbTransaction t, Guid mineralGuid)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = @"DELETE FROM MineralComponent WHERE Mineral_Id in (@Id)";
                cmd.Parameters.Add(new SQLiteParameter
                {
                    ParameterName = "@Id",
                    DbType = DbType.Guid,
                    Value = mineralGuid
                });
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Inserts one MineralComponent row per dictionary entry, each with a fresh Guid, the
        /// element symbol looked up from the atomic number, and the percentage as given. The
        /// mineral id is not passed in: each row's Mineral_Id comes from a SQL subquery built from
        /// the mineral name, so the mineral is resolved by name again for every insert.
        /// </summary>
        private static void InsertNewChemistry(IDbConnection c,IDbTransaction t, string mineralName, Dictionary<int, double> newChemistry)
        {
            foreach (var element in newChemistry)
            {
                var elementSymbol = QSPeriodicTable.GetElement(element.Key).Symbol;
                var elementPercentage = element.Value;
                // Only the subquery text is formatted into the statement; the id, symbol and
                // percentage go in as parameters.
                var insertElement = string.Format("INSERT INTO MineralComponent (Id, ElementSymbol, Percentage, Mineral_Id) VALUES (@ElementId, @ElementSymbol, @Percentage, ({0}))"
                                                  , RawSqlMigrations.GetSqlStringForObtainingMineralIdForMineral(mineralName));
                using (var cmd = c.CreateCommand())
                {
                    cmd.Transaction = t;
                    cmd.CommandText = insertElement;
                    cmd.Parameters.Add(new SQLiteParameter
                    {
                        ParameterName = "@ElementId",
                        DbType = DbType.Guid,
                        Value = Guid.NewGuid()
                    });
                    cmd.Parameters.Add(new SQLiteParameter
                    {
                        ParameterName = "@ElementSymbol",
                        DbType = DbType.String,
                        Value = elementSymbol
                    });
                    cmd.Parameters.Add(new SQLiteParameter
                    {
                        ParameterName = "@Percentage",
                        DbType = DbType.Double,
                        Value = elementPercentage
                    });
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
