/*
 * Rewrites the live and real times of element reference spectra for two fixed measurement setups:
 * one SEM model and detector, at 20 and 25 kV beam voltage. Everything runs inside one
 * FluentMigrator connection and transaction. Up first normalizes the spelling of the detector
 * model. It then walks _updateData, where each UpdateData names a setup and points at a static
 * table keyed by atomic number. Each table entry becomes one parameterized UPDATE, built with
 * AddParameter. The rename has to come first, because the per-element updates match rows on the
 * corrected spelling.
 */
using System.Collections.Generic;
using System.Data;
using FluentMigrator;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending order of this version number and records it
    /// once applied, so these updates run once per database.
    /// </summary>
    [Migration(201603231541)]
    public class SetBruker6ElementalReferenceLiveTimeFor20And25kV : MeltetraMigration
    {
        public override void Up()
        {
            // WithConnection hands the lambda the open connection c and the migration's
            // transaction t, so the rename and all 144 per-element updates share that one
            // transaction.
            Execute.WithConnection((c, t) =>
            {
                // Only rows whose detector model has the lowercase 'series' spelling are renamed
                // to the capitalized form used in _updateData; every other row is left as is.
                string sql = "UPDATE ElementReferenceSpectra SET SystemConfig_XRayDetectorModel=\"XFlash 6 Series\" WHERE SystemConfig_XRayDetectorModel=\"XFlash 6 series\"";
                using (var cmd = c.CreateCommand())
                {
                    // Attaching t enlists the command in the migration's transaction; providers
                    // such as SqlClient refuse to run a command on a connection with a pending
                    // transaction unless this is set.
                    cmd.Transaction = t;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                }

                // The outer loop covers the two setups and the inner loop covers that setup's
                // table of 72 atomic numbers, giving 144 updates. Dictionary enumeration order
                // does not matter, because any two updates differ in atomic number or beam voltage
                // and so touch disjoint rows.
                foreach (var setData in _updateData)
                {
                    foreach (var kvp in setData.Data)
                    {
                        // The CultureBlock scope is opened and disposed once per element and
                        // encloses building and running the command; the numbers reach the
                        // database as parameter values, not as formatted text.
                        using (CultureBlock.UseInvariantCulture())
                        {
                            int atomicNumber = kvp.Key;
                            double liveTime = kvp.Value.LiveTime;
                            double realTime = kvp.Value.RealTime;
                            // A row changes only if all four of atomic number, SEM model, detector
                            // model and beam voltage match, and the voltage match is exact
                            // equality against the double 20.0 or 25.0. With no matching row
                            // nothing is inserted. Example: key 6 in the 20 kV table sets LiveTime
                            // 92.135678 and RealTime 39.02922 on rows with AtomicNumber 6, the
                            // setup's two model strings and SystemConfig_BeamVoltageKeV 20.
                            sql = "UPDATE ElementReferenceSpectra SET LiveTime=@liveTime,RealTime=@realTime WHERE AtomicNumber=@atomicNumber AND SystemConfig_SEMModel=@semModel AND SystemConfig_XRayDetectorModel=@detectorModel AND SystemConfig_BeamVoltageKeV=@beamVoltage;";

                            // Each element gets its own command, disposed after use, so its six
                            // parameters never mix with those of another element.
                            using (var cmd = c.CreateCommand())
                            {
                                cmd.Transaction = t;
                                cmd.CommandText = sql;
                                AddParameter(cmd, "@liveTime", liveTime);
                                AddParameter(cmd, "@realTime", realTime);
                                AddParameter(cmd, "@atomicNumber", atomicNumber);
                                AddParameter(cmd, "@semModel", setData.SemType);
                                AddParameter(cmd, "@detectorModel", setData.XrayDetector);
                                AddParameter(cmd, "@beamVoltage", setData.BeamVoltage);
                                // The affected-row count is discarded, so an element or setup with
                                // no stored spectrum passes without any error.
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// Creates the parameter through the command's own IDbCommand factory, so it fits whatever
        /// provider the connection belongs to. The value goes in as a boxed object, leaving the
        /// database type to the provider. The name must match the placeholder in the SQL text, '@'
        /// included.
        /// </summary>
        private static void AddParameter(IDbCommand cmd, string name, object value)
        {
            var parameter = cmd.CreateParameter();
            parameter.ParameterName = name;
            parameter.Value = value;
            cmd.Parameters.Add(parameter);
        }

        /// <summary>
        /// One measurement setup: the SEM model, detector model and beam voltage that select rows,
        /// plus the per-element times to write into them.
        /// </summary>
        private class UpdateData
        {
            public string SemType { get; set; }
            public string XrayDetector { get; set; }
            /// <summary>
            /// Compared for exact equality with SystemConfig_BeamVoltageKeV, so it must equal the
            /// stored value exactly: 20.0 would not match a stored 19.99.
            /// </summary>
            public double BeamVoltage { get; set; }
            /// <summary>
            /// Keyed by atomic number; each key produces one UPDATE, and an element missing from
            /// the table keeps its stored times.
            /// </summary>
            public Dictionary<int, TimeInfo> Data { get; set; }
        }

        /// <summary>
        /// Value type holding the pair of times written together; the initializers assign LiveTime
        /// and RealTime by name, so their field order here does not matter.
        /// </summary>
        private struct TimeInfo
        {
            public double RealTime, LiveTime;
        }

        /// <summary>
        /// This is an instance field, so it is built when the migration object is constructed,
        /// after the static tables below are initialized. As a static field it would initialize in
        /// textual order before them and pick up null for Data. Both entries share the SEM model
        /// and detector strings and differ only in beam voltage and table.
        /// </summary>
        private readonly List<UpdateData> _updateData = new List<UpdateData>()
        {
            new UpdateData()
            {
                // These strings are matched exactly in the WHERE clause, so the detector string
                // must stay identical to the value the rename in Up writes.
                SemType = "Quanta FEG",
                XrayDetector = "XFlash 6 Series",
                BeamVoltage = 20.0,
                Data = Quanta20kV6030
            },
            new UpdateData()
            {
                SemType = "Quanta FEG",
                XrayDetector = "XFlash 6 Series",
                BeamVoltage = 25.0,
                Data = Quanta25kV6030
            },
        };

        /// <summary>
        /// Times for the 20 kV setup: 72 entries keyed by atomic number from 6 to 92. Gaps include
        /// 7, 10, 18, 36, 37, 43, 54, 61, 84 to 89 and 91. A repeated key would make the collection
        /// initializer's Add throw when the type initializes, so each atomic number may appear
        /// once.
        /// </summary>
        private static readonly Dictionary<int, TimeInfo> Quanta20kV6030 = new Dictionary<int, TimeInfo>()
        {
            {6, new TimeInfo() { LiveTime = 92.135678, RealTime = 39.02922 }},
            {8, new TimeInfo() { LiveTime = 15.43055, RealTime = 24.630642 }},
            {9, new TimeInfo() { LiveTime = 15.54220, RealTime = 25.761298 }},
            {11, new TimeInfo() { LiveTime = 11.00140, RealTime = 26.680086 }},
            {12, new TimeInfo() { LiveTime = 10.522776, RealTime = 15.620526 }},
            {13, new TimeInfo() { LiveTime = 10.786, RealTime = 14.718972 }},
            {14, new TimeInfo() { LiveTime = 11.19450, RealTime = 15.134580 }},
            {15, new TimeInfo() { LiveTime = 9.77089, RealTime = 27.016106 }},
            {16, new TimeInfo() { LiveTime = 11.19770, RealTime = 19.461064 }},
            {17, new TimeInfo() { LiveTime = 12.174400, RealTime = 26.680086 }},
            {19, new TimeInfo() { LiveTime = 12.00840, RealTime = 24.087796 }},
            {20, new TimeInfo() { LiveTime = 12.767046, RealTime = 31.864844 }},
            {21, new TimeInfo() { LiveTime = 14.34790, RealTime = 18.904856 }},
            {22, new TimeInfo() { LiveTime = 15.20000, RealTime = 19.480232 }},
            {23, new TimeInfo() { LiveTime = 15.76420, RealTime = 19.901866 }},
            {24, new TimeInfo() { LiveTime = 16.341400, RealTime = 20.492722 }},
            {25, new TimeInfo() { LiveTime = 17.01360, RealTime = 21.487946 }},
            {26, new TimeInfo() { LiveTime = 18.122800, RealTime = 21.288288 }},
            {27, new TimeInfo() { LiveTime = 16.65740, RealTime = 21.172748 }},
            {28, new TimeInfo() { LiveTime = 17.68000, RealTime = 20.868598 }},
            {29, new TimeInfo() { LiveTime = 14.37050, RealTime = 18.538750 }},
            {30, new TimeInfo() { LiveTime = 13.18990, RealTime = 17.394970 }},
            {31, new TimeInfo() { LiveTime = 12.472905, RealTime = 19.185458 }},
            {32, new TimeInfo() { LiveTime = 12.79640, RealTime = 16.820598 }},
            {33, new TimeInfo() { LiveTime = 8.963716, RealTime = 20.762640 }},
            {34, new TimeInfo() { LiveTime = 12.06170, RealTime = 16.169286 }},
            {35, new TimeInfo() { LiveTime = 12.34400, RealTime = 18.954032 }},
            {38, new TimeInfo() { LiveTime = 13.79830, RealTime = 26.745546 }},
            {39, new TimeInfo() { LiveTime = 10.10400, RealTime = 23.651254 }},
            {40, new TimeInfo() { LiveTime = 12.78040, RealTime = 16.776014 }},
            {41, new TimeInfo() { LiveTime = 12.73850, RealTime = 16.717128 }},
            {42, new TimeInfo() { LiveTime = 12.77620, RealTime = 16.758760 }},
            {44, new TimeInfo() { LiveTime = 12.61860, RealTime = 16.800936 }},
            {45, new TimeInfo() { LiveTime = 12.82310, RealTime = 16.810482 }},
            {46, new TimeInfo() { LiveTime = 13.01630, RealTime = 17.016332 }},
            {47, new TimeInfo() { LiveTime = 13.33240, RealTime = 17.340972 }},
            {48, new TimeInfo() { LiveTime = 13.44560, RealTime = 17.455486 }},
            {49, new TimeInfo() { LiveTime = 14.02810, RealTime = 18.743858 }},
            {50, new TimeInfo() { LiveTime = 13.56450, RealTime = 17.568538 }},
            {51, new TimeInfo() { LiveTime = 13.69430, RealTime = 17.690850 }},
            {52, new TimeInfo() { LiveTime = 13.77030, RealTime = 17.755862 }},
            {53, new TimeInfo() { LiveTime = 13.03160, RealTime = 18.590320 }},
            {55, new TimeInfo() { LiveTime = 13.90440, RealTime = 25.197998 }},
            {56, new TimeInfo() { LiveTime = 14.96400, RealTime = 22.453866 }},
            {57, new TimeInfo() { LiveTime = 15.07510, RealTime = 23.954234 }},
            {58, new TimeInfo() { LiveTime = 15.11050, RealTime = 23.479132 }},
            {59, new TimeInfo() { LiveTime = 16.20680, RealTime = 26.663178 }},
            {60, new TimeInfo() { LiveTime = 15.12920, RealTime = 21.982494 }},
            {62, new TimeInfo() { LiveTime = 15.55010, RealTime = 22.442442 }},
            {63, new TimeInfo() { LiveTime = 15.41210, RealTime = 23.506890 }},
            {64, new TimeInfo() { LiveTime = 14.50350, RealTime = 21.926632 }},
            {65, new TimeInfo() { LiveTime = 15.49670, RealTime = 23.327356 }},
            {66, new TimeInfo() { LiveTime = 15.35650, RealTime = 23.136606 }},
            {67, new TimeInfo() { LiveTime = 14.31570, RealTime = 21.585480 }},
            {68, new TimeInfo() { LiveTime = 14.38530, RealTime = 22.752180 }},
            {69, new TimeInfo() { LiveTime = 11.96970, RealTime = 19.680486 }},
            {70, new TimeInfo() { LiveTime = 11.91020, RealTime = 19.964322 }},
            {71, new TimeInfo() { LiveTime = 11.03140, RealTime = 20.005458 }},
            {72, new TimeInfo() { LiveTime = 11.6765, RealTime = 15.745384 }},
            {73, new TimeInfo() { LiveTime = 11.487500, RealTime = 15.537124 }},
            {74, new TimeInfo() { LiveTime = 11.36890, RealTime = 15.412508 }},
            {75, new TimeInfo() { LiveTime = 11.27130, RealTime = 15.347270 }},
            {76, new TimeInfo() { LiveTime = 11.42910, RealTime = 15.551802 }},
            {77, new TimeInfo() { LiveTime = 11.18210, RealTime = 15.318578 }},
            {78, new TimeInfo() { LiveTime = 11.24110, RealTime = 15.383404 }},
            {79, new TimeInfo() { LiveTime = 11.38560, RealTime = 15.553006 }},
            {80, new TimeInfo() { LiveTime = 12.348773, RealTime = 18.325822 }},
            {81, new TimeInfo() { LiveTime = 11.849900, RealTime = 17.337112 }},
            {82, new TimeInfo() { LiveTime = 11.42120, RealTime = 15.642654 }},
            {83, new TimeInfo() { LiveTime = 11.45320, RealTime = 15.663812 }},
            {90, new TimeInfo() { LiveTime = 11.80770, RealTime = 15.880428 }},
            {92, new TimeInfo() { LiveTime = 11.747000, RealTime = 15.922772 }},
        };

        /// <summary>
        /// Times for the 25 kV setup over the same 72 atomic numbers as the 20 kV table; an element
        /// listed in only one table would be updated at only that voltage.
        /// </summary>
        private static readonly Dictionary<int, TimeInfo> Quanta25kV6030 = new Dictionary<int, TimeInfo>()
        {
            {6, new TimeInfo() { LiveTime = 130.766386, RealTime = 47.857638 }},
            {8, new TimeInfo() { LiveTime = 16.763855, RealTime = 25.977780 }},
            {9, new TimeInfo() { LiveTime = 17.773452, RealTime = 24.119456 }},
            {11, new TimeInfo() { LiveTime = 10.76840, RealTime = 29.977184 }},
            {12, new TimeInfo() { LiveTime = 11.461300, RealTime = 15.570532 }},
            {13, new TimeInfo() { LiveTime = 10.76840, RealTime = 14.702374 }},
            {14, new TimeInfo() { LiveTime = 10.77010, RealTime = 14.797604 }},
            {15, new TimeInfo() { LiveTime = 8.01869, RealTime = 25.872876 }},
            {16, new TimeInfo() { LiveTime = 9.661969, RealTime = 18.831136 }},
            {17, new TimeInfo() { LiveTime = 10.37100, RealTime = 18.450054 }},
            {19, new TimeInfo() { LiveTime = 9.755000, RealTime = 29.232022 }},
            {20, new TimeInfo() { LiveTime = 11.69330, RealTime = 29.682378 }},
            {21, new TimeInfo() { LiveTime = 13.256500, RealTime = 17.289466 }},
            {22, new TimeInfo() { LiveTime = 13.71510, RealTime = 17.746400 }},
            {23, new TimeInfo() { LiveTime = 14.14130, RealTime = 18.182948 }},
            {24, new TimeInfo() { LiveTime = 14.65080, RealTime = 18.709324 }},
            {25, new TimeInfo() { LiveTime = 14.64740, RealTime = 19.471584 }},
            {26, new TimeInfo() { LiveTime = 15.55150, RealTime = 19.590844 }},
            {27, new TimeInfo() { LiveTime = 15.67110, RealTime = 19.725474 }},
            {28, new TimeInfo() { LiveTime = 16.43590, RealTime = 19.700654 }},
            {29, new TimeInfo() { LiveTime = 14.07610, RealTime = 18.101570 }},
            {30, new TimeInfo() { LiveTime = 13.15540, RealTime = 17.185592 }},
            {31, new TimeInfo() { LiveTime = 14.07150, RealTime = 19.013198 }},
            {32, new TimeInfo() { LiveTime = 12.85930, RealTime = 16.898064 }},
            {33, new TimeInfo() { LiveTime = 16.36710, RealTime = 20.557644 }},
            {34, new TimeInfo() { LiveTime = 12.28420, RealTime = 16.898064 }},
            {35, new TimeInfo() { LiveTime = 11.96280, RealTime = 18.757196 }},
            {38, new TimeInfo() { LiveTime = 13.26570, RealTime = 27.205630 }},
            {39, new TimeInfo() { LiveTime = 11.415987, RealTime = 24.596400 }},
            {40, new TimeInfo() { LiveTime = 12.73330, RealTime = 16.881132 }},
            {41, new TimeInfo() { LiveTime = 12.63920, RealTime = 16.846688 }},
            {42, new TimeInfo() { LiveTime = 12.58670, RealTime = 16.817832 }},
            {44, new TimeInfo() { LiveTime = 12.48320, RealTime = 16.928706 }},
            {45, new TimeInfo() { LiveTime = 12.44100, RealTime = 16.786826 }},
            {46, new TimeInfo() { LiveTime = 12.76320, RealTime = 17.002830 }},
            {47, new TimeInfo() { LiveTime = 12.87400, RealTime = 17.112584 }},
            {48, new TimeInfo() { LiveTime = 13.27520, RealTime = 17.238474 }},
            {49, new TimeInfo() { LiveTime = 13.00630, RealTime = 16.849988 }},
            {50, new TimeInfo() { LiveTime = 13.24320, RealTime = 17.253156 }},
            {51, new TimeInfo() { LiveTime = 13.34520, RealTime = 17.377448 }},
            {52, new TimeInfo() { LiveTime = 13.37150, RealTime = 17.406334 }},
            {53, new TimeInfo() { LiveTime = 11.75580, RealTime = 18.240288 }},
            {55, new TimeInfo() { LiveTime = 13.76310, RealTime = 26.233876 }},
            {56, new TimeInfo() { LiveTime = 14.26250, RealTime = 22.071330 }},
            {57, new TimeInfo() { LiveTime = 14.30170, RealTime = 23.409974 }},
            {58, new TimeInfo() { LiveTime = 14.17620, RealTime = 23.026442 }},
            {59, new TimeInfo() { LiveTime = 15.12530, RealTime = 34.612908 }},
            {60, new TimeInfo() { LiveTime = 14.35380, RealTime = 21.437286 }},
            {62, new TimeInfo() { LiveTime = 14.56020, RealTime = 21.679690 }},
            {63, new TimeInfo() { LiveTime = 14.09680, RealTime = 22.819064 }},
            {64, new TimeInfo() { LiveTime = 14.11870, RealTime = 21.603940 }},
            {65, new TimeInfo() { LiveTime = 14.64390, RealTime = 22.626770 }},
            {66, new TimeInfo() { LiveTime = 14.62970, RealTime = 22.436996 }},
            {67, new TimeInfo() { LiveTime = 13.77230, RealTime = 21.009944 }},
            {68, new TimeInfo() { LiveTime = 13.96050, RealTime = 22.223744 }},
            {69, new TimeInfo() { LiveTime = 12.20510, RealTime = 19.243738 }},
            {70, new TimeInfo() { LiveTime = 11.60780, RealTime = 19.454082 }},
            {71, new TimeInfo() { LiveTime = 11.47870, RealTime = 19.584942 }},
            {72, new TimeInfo() { LiveTime = 11.6680, RealTime = 15.619232 }},
            {73, new TimeInfo() { LiveTime = 11.554500, RealTime = 15.504546 }},
            {74, new TimeInfo() { LiveTime = 11.43530, RealTime = 15.383028 }},
            {75, new TimeInfo() { LiveTime = 11.38440, RealTime = 15.379544 }},
            {76, new TimeInfo() { LiveTime = 11.56310, RealTime = 15.591520 }},
            {77, new TimeInfo() { LiveTime = 11.34420, RealTime = 15.290552 }},
            {78, new TimeInfo() { LiveTime = 11.30130, RealTime = 15.252810 }},
            {79, new TimeInfo() { LiveTime = 11.41480, RealTime = 15.362134 }},
            {80, new TimeInfo() { LiveTime = 11.022700, RealTime = 18.110948 }},
            {81, new TimeInfo() { LiveTime = 12.429500, RealTime = 17.344150 }},
            {82, new TimeInfo() { LiveTime = 11.73130, RealTime = 15.681794 }},
            {83, new TimeInfo() { LiveTime = 11.51620, RealTime = 15.549674 }},
            {90, new TimeInfo() { LiveTime = 11.61800, RealTime = 15.678350 }},
            {92, new TimeInfo() { LiveTime = 11.93050, RealTime = 16.056144 }},
        };
    }
}
