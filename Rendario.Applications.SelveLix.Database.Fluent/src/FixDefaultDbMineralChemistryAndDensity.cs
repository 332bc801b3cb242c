/*
 * Rewrites the stored element percentages for six minerals, sets one category's density, regroups
 * the chlorite categories, and clears reference-spectrum live times when any chemistry was
 * replaced. Up first checks that each new chemistry table sums to 100 within 0.1, so a bad table
 * throws before the database is touched. Everything else runs in one Execute.WithConnection
 * callback on the runner's connection and transaction: each mineral name is resolved to a Guid,
 * its MineralComponent rows are deleted and reinserted, and a shared flag records whether any
 * mineral was found. The density and chlorite steps run whether or not that flag is set.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using FluentMigrator;
using Welteren.Utils.Common;
using QSUtils = Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// Corrects the chemistry of Magnetite, Titanite, Nontronite and the Montmorillonite minerals,
    /// corrects the density of Quartz, and merges the chlorite category groupings.
    ///
    /// When any mineral chemistry is updated, the live times of the mineral reference spectra are reset.
    /// </summary>
    [Migration(201611141432)]
    public class FixDefaultDbMineralChemistryAndDensity : MeltetraMigration
    {
        /// <summary>
        /// Written to the Density property of every mineral under the category code listed in
        /// MineralDensityToUpdate.
        /// </summary>
        private const double QuartzDensity = 2.62;
        /// <summary>
        /// Element keys are atomic numbers; InsertNewChemistry passes them to
        /// QSPeriodicTable.GetElement to get the symbol stored in MineralComponent.ElementSymbol.
        /// </summary>
        private const int Hydrogen = 1;
        private const int Oxygen = 8;
        private const int Sodium = 11;
        private const int Magnesium = 12;
        private const int Aluminium = 13;
        private const int Silicon = 14;
        private const int Calcium = 20;
        private const int Titanium = 22;
        private const int Iron = 26;

        #region Minerals to update for Chemistry
        // Magnetite
        private static readonly Dictionary<int, double> MagnetiteChemistry = new Dictionary<int, double>
        {
            {Oxygen, 27.64},
            {Iron, 72.36}
        };

        // Titanite
        private static readonly Dictionary<int, double> TitaniteChemistry = new Dictionary<int, double>
        {
            {Oxygen, 40.43},
            {Aluminium, 0.93},
            {Silicon, 13.64},
            {Calcium, 21.27},
            {Titanium, 22.98},
            {Iron, 0.76}
        };

        // Nontronite
        private static readonly Dictionary<int, double> NontroniteChemistry = new Dictionary<int, double>
        {
            {Hydrogen, 2.007137948},
            {Oxygen, 50.97932239},
            {Sodium, 1.374345842},
            {Aluminium, 2.689366701},
            {Silicon, 19.577013},
            {Calcium, 1.126212093},
            {Iron, 22.24660203}
        };

        // Montmorillonite (Ca)
        private static readonly Dictionary<int, double> MontmorilloniteCaChemistry = new Dictionary<int, double>
        {
            {Hydrogen, 4.029558667},
            {Oxygen, 49.88025121},
            {Sodium, 0.257114697},
            {Magnesium, 1.599824781},
            {Aluminium, 6.980187884},
            {Silicon, 35.71989734},
            {Calcium, 1.295096251},
            {Iron, 0.238}
        };

        // Montmorillonite
        private static readonly Dictionary<int, double> MontmorilloniteChemistry = new Dictionary<int, double>
        {
            {Hydrogen, 4.029295064},
            {Oxygen, 48.37577298},
            {Sodium, 0.492524669},
            {Magnesium, 4.934718318},
            {Aluminium, 10.10622734},
            {Silicon, 29.66513968},
            {Calcium, 1.505988892},
            {Titanium, 0.104187911 },
            {Iron, 0.786145145}
        };

        // Montmorillonite (Na)
        private static readonly Dictionary<int, double> MontmorilloniteNaChemistry = new Dictionary<int, double>
        {
            {Hydrogen, 4.027},
            {Oxygen, 50.46383425},
            {Sodium, 1.446879736},
            {Magnesium, 1.769565145},
            {Aluminium, 11.23153407},
            {Silicon, 27.86544643},
            {Calcium, 0.426777476},
            {Iron, 2.768848992}
        };



        /// <summary>
        /// Keys are category names, not codes: GetMineralGuid and InsertNewChemistry match them
        /// against Category.name, so a name absent from the database is skipped by Up. Values map
        /// atomic number to weight percent.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<int, double>> MineralChemistryToUpdate =
            new Dictionary<string, Dictionary<int, double>>
            {
                {"Magnetite", MagnetiteChemistry },
                {"Titanite", TitaniteChemistry },
                {"Nontronite", NontroniteChemistry },
                {"Montmorillonite (Ca)", MontmorilloniteCaChemistry },
                {"Montmorillonite", MontmorilloniteChemistry },
                {"Montmorillonite (Na)", MontmorilloniteNaChemistry }
            };
        #endregion Minerals to update for Chemistry

        /// <summary>
        /// Unlike the chemistry table, this is keyed by the dotted CategoryId code, which
        /// UpdateChemistry matches against Category.CategoryId.
        /// </summary>
        private static readonly Dictionary<string, double> MineralDensityToUpdate =
            new Dictionary<string, double>
            {
                { "01.01.01.01" /* Quartz */, QuartzDensity}
            };

        public override void Up()
        {
            // Captured by the callback below and set inside it; it decides the live-time reset at
            // the end of the same callback.
            var anyMineralsUpdated = false;

            // Runs outside the connection callback, so an invalid table throws before any SQL is
            // executed.
            ValidateChemistryValuesSumTo100Percent(MineralChemistryToUpdate);

            Execute.WithConnection((c, t) =>
            {
                foreach (var mineralChemistryToUpdate in MineralChemistryToUpdate)
                {
                    var mineralName = mineralChemistryToUpdate.Key;
                    var newChemistry = mineralChemistryToUpdate.Value;

                    // Guid.Empty means no category carries this name; the mineral is then left
                    // untouched and does not set the flag.
                    var mineralGuid = GetMineralGuid(c, t, mineralName);
                    if (mineralGuid != Guid.Empty)
                    {
                        // Deleting first makes the new table replace the old components rather
                        // than merge with them, so elements absent from the new table are removed.
                        DeleteAllExistingElementsForMineral(c, t, mineralGuid);
                        // InsertNewChemistry resolves the mineral again by name inside its own SQL
                        // rather than using mineralGuid.
                        InsertNewChemistry(c, t, mineralName, newChemistry);
                        anyMineralsUpdated = true;
                    }
                }

                foreach (var categoryIdForMineralDensityToUpdate in MineralDensityToUpdate)
                {
                    var categoryId = categoryIdForMineralDensityToUpdate.Key;
                    var newDensity = categoryIdForMineralDensityToUpdate.Value;

                    // Sets the Density property value for minerals in the category; it does not
                    // touch element percentages.
                    UpdateChemistry(c, t, categoryId, newDensity);
                }

                UpdateChloriteGroupings(c, t);

                // Live times are reset only if some chemistry changed; a density-only change leaves
                // them intact. This runs in the same connection step, after the other changes.
                if (anyMineralsUpdated)
                {
                    using (var command = c.CreateCommand())
                    {
                        command.Transaction = t;
                        // Clears LiveTime on every MineralReferenceSpectra row, not only those of
                        // the minerals whose chemistry changed.
                        command.CommandText = "UPDATE MineralReferenceSpectra SET LiveTime=null";
                        command.ExecuteNonQuery();
                    }
                }
            });
        }

        /// <summary>
        /// Sums each mineral's percentages and throws on the first whose total is more than 0.1
        /// from 100. Titanite, for example, totals 40.43+0.93+13.64+21.27+22.98+0.76 = 100.01, a
        /// gap of 0.01, so it passes; a table totalling 99.85 would throw.
        /// </summary>
        private static void ValidateChemistryValuesSumTo100Percent(Dictionary<string, Dictionary<int, double>> mineralsToUpdate)
        {
            foreach (var mineralChemistryToUpdate in mineralsToUpdate)
            {
                var sumOfChemistryValues = mineralChemistryToUpdate.Value.Sum(kvp => kvp.Value);
                if (Math.Abs(100.0 - sumOfChemistryValues) > .1)
                {
                    throw new Exception(string.Format("New mineral chemistry must sum to 100% - mineral {0} only summed to {1}",
                                                      mineralChemistryToUpdate.Key, sumOfChemistryValues));
                }
            }
        }

        private static string GetSqlStringForObtainingMineralIdForMineral()
        {
            return @"
                select m.id 
                from mineral m
                join mineralcategories mc on m.id = mc.[Mineral_Id]
                join category c on c.id = mc.[Category_Id]
                where c.name = @MineralName";
        }

        /// <summary>
        /// Returns the Guid from the first row of the name lookup, or Guid.Empty when there are no
        /// rows; the while loop returns on its first pass, so any further rows are ignored.
        /// </summary>
        private static Guid GetMineralGuid(IDbConnection c, IDbTransaction t, string mineralName)
        {
            var getIdSql = GetSqlStringForObtainingMineralIdForMineral();

            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = getIdSql;
                command.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = mineralName });

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        return reader.GetGuid(0);
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Removes every MineralComponent row for the mineral; the IN list holds only the one bound
        /// Guid.
        /// </summary>
        private static void DeleteAllExistingElementsForMineral(IDbConnection c, IDbTransaction t, Guid mineralGuid)
        {
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = "DELETE FROM MineralComponent WHERE Mineral_Id in (@Id)";
                command.Parameters.Add(new SQLiteParameter("@Id", DbType.Guid)
                {
                    Value = mineralGuid
                });
                command.ExecuteNonQuery();
            }
        }

        private static void InsertNewChemistry(IDbConnection c, IDbTransaction t, string mineralName, Dictionary<int, double> newChemistry)
        {
            foreach (var elementNumberToPercentage in newChemistry)
            {
                // The table stores element symbols, so each atomic-number key is turned into its
                // symbol here.
                var symbol = QSUtils.QSPeriodicTable.GetElement(elementNumberToPercentage.Key).Symbol;
                var weightPercent = elementNumberToPercentage.Value;

                var insertSql = string.Format(
                    @"INSERT INTO MineralComponent (Id, ElementSymbol, Percentage, Mineral_Id) VALUES (@ElementId, @ElementSymbol, @Percentage, ({0}))",
                    GetSqlStringForObtainingMineralIdForMineral());

                using (var command = c.CreateCommand())
                {
                    command.Transaction = t;
                    command.CommandText = insertSql;
                    command.Parameters.Add(new SQLiteParameter("@ElementId", DbType.Guid) { Value = Guid.NewGuid() });
                    command.Parameters.Add(new SQLiteParameter("@ElementSymbol", DbType.String) { Value = symbol });
                    command.Parameters.Add(new SQLiteParameter("@Percentage", DbType.Double) { Value = weightPercent });
                    command.Parameters.Add(new SQLiteParameter("@MineralName", DbType.String) { Value = mineralName });
                    command.ExecuteNonQuery();
                }
            }
        }

        private static void UpdateChemistry(IDbConnection c, IDbTransaction t, string categoryId, double newDensity)
        {
            string updateSql = @"UPDATE MineralProperty
SET ValueDouble = @Density
WHERE Id IN
(
SELECT mp.Id FROM MineralProperty mp
JOIN PropertyDescriptor pd on mp.[PropertyDescriptor_Id] = pd.[Id]
WHERE mp.[Mineral_Id] IN
(SELECT Mineral_Id From Category cat JOIN MineralCategories mc on mc.[Category_Id] = cat.[Id] WHERE CategoryId = @CategoryId)
AND pd.[Name] = 'Density'
)";

            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = updateSql;
                command.Parameters.Add(new SQLiteParameter("@Density", DbType.Double) { Value = newDensity });
                command.Parameters.Add(new SQLiteParameter("@CategoryId", DbType.String) { Value = categoryId });
                command.ExecuteNonQuery();
            }
        }

        private static void UpdateChloriteGroupings(IDbConnection c, IDbTransaction t)
        {
            string updateSql = string.Format(@"UPDATE CATEGORY SET CategoryParent_Id = (SELECT CategoryParent_Id FROM CATEGORY WHERE CategoryId = '{0}') WHERE CategoryId = '{1}'",
                @"01.05.06.01", @"01.05.04.01");

            var removeParentChloriteGroupSql = string.Format(@"DELETE FROM CATEGORY WHERE CategoryId='{0}'",
                @"01.05.04");

            // rename '01.05.06' to Chlorite
            var renameChloriteSql = string.Format(@"UPDATE CATEGORY SET Name='Chlorite' WHERE CategoryId='{0}'",
                @"01.05.06");

            foreach (var sqlToUpdateChloriteGroups in new[] {updateSql, removeParentChloriteGroupSql, renameChloriteSql})
            {
                using (var command = c.CreateCommand())
                {
                    command.Transaction = t;
                    command.CommandText = sqlToUpdateChloriteGroups;
                    command.ExecuteNonQuery();
                }
            }
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
