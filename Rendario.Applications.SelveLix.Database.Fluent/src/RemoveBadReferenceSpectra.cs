/*
 * Deletes MineralReferenceSpectra rows for fixed lists of mineral names on specific SEM
 * configurations, within one connection and transaction. The list field pairs each configuration
 * (SEM type, X-ray detector, beam voltage) with mineral names. Up walks that list, widening each
 * configuration through GetEquivalentConfigurations to extra SEM types that share its detector and
 * voltage. Each name is resolved to a mineral Guid, and one DELETE runs per configuration and
 * mineral. Down throws, so the deletion cannot be rolled back.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using FluentMigrator;
    using Rendario.Applications.SelveLix.BasicTypes;

    /// <summary>
    /// Get rid of all reference spectra with bad negative features in them.
    /// </summary>
    [Migration(201904081400)]
    public class RemoveBadReferenceSpectra : MeltetraMigration
    {
        /// <summary>
        /// Rremoves bad entries from the database
        /// </summary>
        public override void Up()
        {
            // Every delete runs on the connection c and transaction t handed in by
            // Execute.WithConnection.
            this.Execute.WithConnection((c, t) =>
                {
                    /// for each dataset
                    foreach (var bad in this.mineralsToRemove)
                    {
                        /// For each sem configuration we consider equivalent (botht he current one, and also all the ones out ther which we felt will give results inherited from this one
                        foreach (var semConfig in this.GetEquivalentConfigurations(bad.Item1))
                        {
                            // Worked count: the Teneo 6030 15 kV entry has 16 names and expands to
                            // 3 configurations (Teneo, Scios, Scios 2), giving 48 deletes. The
                            // Mobile SEM entry has 7 names and no extra configurations, giving 7.
                            foreach (var mineralName in bad.Item2)
                            {
                                /// Get the mineral guid from the mineral name
                                var mguid = RawSqlMigrations.GetMineralGuid(c, t, mineralName);
                                // Names are resolved again for every configuration, so a name
                                // under several entries is looked up and deleted each time; a
                                // delete that matches no row changes nothing.
                                DeleteMIneralSpectrum(c, t, mguid, semConfig);
                            }
                        }
                    }
                });
        }

        /// <summary>
        /// Delete a spectrum of a mineral on a specific configuration
        /// </summary>
        /// <param name="c">The database connection</param>
        /// <param name="t">The transaction</param>
        /// <param name="mineralGuid">the mineral</param>
        /// <param name="systemConfig">the system configuration, which specifies where the spectrum is defined.</param>
        private static void DeleteMIneralSpectrum(IDbConnection c, IDbTransaction t, Guid mineralGuid, ISemConfiguration systemConfig)
        {
            using (var d = c.CreateCommand())
            {
                d.Transaction = t;
                // A row must match all four columns. Mineral_Id IN with a single parameter behaves
                // as equality, and the beam voltage is compared as a double, so 15 only matches a
                // stored value equal to 15.
                d.CommandText = "DELETE FROM MineralReferenceSpectra WHERE Mineral_Id in (@id) AND "
                              + "SystemConfig_SEMModel = @sem AND "
                              + "SystemConfig_XrayDetectorModel = @xray AND "
                              + "SystemConfig_BeamVoltageKeV = @kv ";

                // Parameter names must match the placeholders in CommandText; the SEM and detector
                // values are the configuration's strings as they stand.
                d.Parameters.Add(new SQLiteParameter("@id", DbType.Guid) { Value = mineralGuid });
                d.Parameters.Add(new SQLiteParameter("@sem", DbType.String) { Value = systemConfig.SemType});
                d.Parameters.Add(new SQLiteParameter("@xray", DbType.String) { Value = systemConfig.XrayDetector });
                d.Parameters.Add(new SQLiteParameter("@kv", DbType.Double) { Value = systemConfig.BeamVoltageKV });

                d.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Rollback is not supported.
        /// </summary>
        public override void Down()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// While it seems counterintuitive to delete spectra, we have other spectra for those minerals under different sem and detector, if we delete them we never get a chance to overwrite them.
        /// But this is safe, because we did delete them for a common base scenario. if we think they are preely similar, we just say so in the last part of this function.
        /// </summary>
        /// <param name="configuration">
        /// The configuration.
        /// </param>
        /// <returns>
        /// An enumeration of sem configurations which we felt would not have the same bug.
        /// </returns>
        private IEnumerable<ISemConfiguration> GetEquivalentConfigurations(ISemConfiguration configuration)
        {
            // The given configuration is yielded first, so every entry deletes at least on its own
            // SEM type.
            yield return configuration;
            // Extra SEM types keep the original detector and beam voltage. Only a SemTypeEquals
            // match on Quanta FEG or Teneo adds types, and any other SEM type yields just itself.
            // As this is an iterator, the extra SysConfigu objects are built lazily while Up
            // enumerates.
            if (configuration.SemTypeEquals(QuantaFeg))
            {
                yield return new SysConfigu(Apreo, configuration.XrayDetector, configuration.BeamVoltageKV);
                yield return new SysConfigu(Quattro, configuration.XrayDetector, configuration.BeamVoltageKV);
            }
            else if (configuration.SemTypeEquals(Teneo))
            {
                yield return new SysConfigu(Scios, configuration.XrayDetector, configuration.BeamVoltageKV);
                yield return new SysConfigu(Scios2, configuration.XrayDetector, configuration.BeamVoltageKV);
            }
        }

        /// <summary>
        /// Just monazite and barite
        /// </summary>
        /// <returns>two stringretuerned</returns>
        private static string[] MonaziteAndBarite()
        {
            // Shared by the 20 kV and 25 kV entries for both Quanta FEG and Teneo with the 6
            // Series detector; a new array is returned on each call.
            return new[]
                       {
                           "Monazite", 
                           "Barite"
                       };
        }

        /// <summary>
        /// Each factory below pairs one SEM type, detector and beam voltage in kV with the mineral
        /// names to delete for it. The names are passed to RawSqlMigrations.GetMineralGuid as they
        /// stand.
        /// </summary>
        private static Tuple<ISemConfiguration, string[]> MobileSem_5030_15kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(MobileSem, XFlash5030, 15),
                new[]
                    {
                        "Barite",
                        "Berthierine",
                        "Chamosite",
                        "Monazite",
                        "Rhodochrosite",
                        "Siderite",
                        "Xenotime"
                    });
        }

        /// <summary>
        /// Quanta FEG entries also apply to Apreo and Quattro with the same detector and voltage,
        /// so these six names are deleted on three SEM types.
        /// </summary>
        private static Tuple<ISemConfiguration, string[]> QuantaFeg_5030_15kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(QuantaFeg, XFlash5030, 15),
                new[]
                    {
                        "Topaz",
                        "Dolomite",
                        "Xenotime",
                        "Palygorskite",
                        "Siderite",
                        "Barite",
                    });
        }

        /// <summary>
        /// Only Barite is removed at 25 kV with the 5030 detector, on Quanta FEG, Apreo and
        /// Quattro.
        /// </summary>
        private static Tuple<ISemConfiguration, string[]> QuantaFeg_5030_25kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(QuantaFeg, XFlash5030, 25),
                new[]
                    {
                        "Barite"
                    });
        }

        /// <summary>
        /// This entry uses the 6 Series detector, so it targets different rows than the 5030
        /// entries. Its 9 names are deleted on Quanta FEG, Apreo and Quattro, 27 deletes in all.
        /// </summary>
        private static Tuple<ISemConfiguration, string[]> QuantaFEG_6030_15kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(QuantaFeg, XFlash6030, 15),
                new[]
                    {
                            "Barite",
                            "Chamosite",
                            "Monazite",
                            "Montmorillonite (Na)",
                            "Palygorskite",
                            "Rhodochrosite",
                            "Saponite",
                            "Sepiolite",
                            "Vermiculite"
                    });
        }

        /// <summary>
        /// The 20 kV and 25 kV variants differ only in beam voltage, which is part of the delete
        /// match.
        /// </summary>
        private static Tuple<ISemConfiguration, string[]> QuantaFEG_6030_20kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(QuantaFeg, XFlash6030, 20),
                MonaziteAndBarite());
        }

        private static Tuple<ISemConfiguration, string[]> QuantaFEG_6030_25kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(QuantaFeg, XFlash6030, 25),
                MonaziteAndBarite());
        }

        /// <summary>
        /// Teneo entries also apply to Scios and Scios 2.
        /// </summary>
        private static Tuple<ISemConfiguration, string[]> Teneo_6030_15kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(Teneo, XFlash6030, 15),
                new[]
                    {
                           "Aegirine",
                           "Ankerite",
                           "Barite",
                           "Berthierine",
                           "Calcite",
                           "Chamosite",
                           "Clinochlore",
                           "Glauconite",
                           "Kutnohorite",
                           "Magnesite",
                           "Monazite",
                           "Rhodochrosite",
                           "Schorl",
                           "Sepiolite",
                           "Siderite",
                           "Vermiculite"
                    });
        }

        private static Tuple<ISemConfiguration, string[]> Teneo_6030_20kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(Teneo, XFlash6030, 20),
                MonaziteAndBarite());
        }

        private static Tuple<ISemConfiguration, string[]> Teneo_6030_25kv()
        {
            return new Tuple<ISemConfiguration, string[]>(
                new SysConfigu(Teneo, XFlash6030, 25),
                MonaziteAndBarite());
        }


        /// <summary>
        /// Minimal ISemConfiguration holding the three values the delete filters on, used to build
        /// the configurations in this class.
        /// </summary>
        private class SysConfigu : ISemConfiguration
        {
            public SysConfigu(string sem, string detector, double kv)
            {
                this.SemType = sem;
                this.XrayDetector = detector;
                this.BeamVoltageKV = kv;
            }

            /// <inheritdoc />
            public double BeamVoltageKV { get; set; }

            /// <inheritdoc />
            public string XrayDetector { get; set; }

            /// <inheritdoc />
            public string SemType { get; set; }
        }

        /// <summary>
        /// Entries are processed in list order. The field is initialised per instance by calling
        /// the factories, and the strings they use are compile-time constants, so the field's
        /// position in the class does not matter.
        /// </summary>
        private readonly List<Tuple<ISemConfiguration, string[]>> mineralsToRemove = new List<Tuple<ISemConfiguration, string[]>>
                                                                                         {
                                                                                                  MobileSem_5030_15kv(),

                                                                                                  QuantaFeg_5030_15kv(),
                                                                                                  QuantaFeg_5030_25kv(),

                                                                                                  QuantaFEG_6030_15kv(),
                                                                                                  QuantaFEG_6030_20kv(),
                                                                                                  QuantaFEG_6030_25kv(),

                                                                                                  Teneo_6030_15kv(),
                                                                                                  Teneo_6030_20kv(),
                                                                                                  Teneo_6030_25kv()
                                                                                              };

        /// <summary>
        /// These strings are compared with the SystemConfig_SEMModel and
        /// SystemConfig_XrayDetectorModel columns, so they must equal the stored text for a delete
        /// to match.
        /// </summary>
        private const string Teneo = "Teneo";
        private const string QuantaFeg = "Quanta FEG";
        private const string Apreo = "Apreo";
        private const string Scios = "Scios";
        private const string Scios2 = "Scios 2";
        private const string Quattro = "Quattro";
        private const string XFlash6030 = "XFlash 6 Series";
        private const string MobileSem = "Mobile SEM";
        private const string XFlash5030 = "XFlash 5030";
    }
}
