/*
 * Creates a table of backscatter (BSE) calibration reference materials and a table of calibration
 * entries that cascade from it, then seeds the reference table with nine fixed named materials.
 * For each name and formula pair, a BseCalibrationReference derives the mean atomic number and a
 * calibrated backscatter percentage by parsing the formula. Each material then gets one
 * parameterised INSERT, run on the connection and transaction that the migration supplies. Both
 * derived columns are stored as computed at migration time, so later changes to the parser or
 * periodic table do not alter existing rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using FluentMigrator;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.Database.Fluent.MigrationBehaviour;
using System.Data.SQLite;
using Welteren.Utils.Common;
using QSUtils = Welteren.Utils.Common.QSUtils;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(202001071323)]
    public class BseCalibrationCurve : MeltetraMigration
    {
        /// <summary>
        /// Holds one seed material; the three computed properties re-parse ChemicalFormula on every
        /// read, so they only make sense once ChemicalFormula is set.
        /// </summary>
        private class BseCalibrationReference
        {
            public string Name;
            public string ChemicalFormula;

            public double MeanAtomicNumber => new QSUtils.ChemicalFormulaParser().GetMeanAtomicNumberFromChemicalFormula(ChemicalFormula, false);
            /// <summary>
            /// Parses the formula into weight percentages, re-keys them by atomic number, and lets
            /// the periodic table helper turn that composition into a backscatter value on a 0–255
            /// intensity scale.
            /// </summary>
            public double CalibratedValueAs8BitIntensity => QSUtils.QSPeriodicTable.GetCalibratedBackscatter(new QSUtils.ChemicalFormulaParser().ParseWeightPercentage(ChemicalFormula).ToDictionary(kvp => kvp.Key.AtomicNumber, kvp => kvp.Value));
            /// <summary>
            /// Rescales the 0–255 intensity to a percentage, e.g. 127.5 / 255 × 100 = 50.
            /// </summary>
            public double CalibratedPercent => (CalibratedValueAs8BitIntensity / 255.0)*100.0;
        }
        /// <summary>
        /// Key is the stored Name and the input to the row Id; value is the formula that both
        /// derived columns are computed from.
        /// </summary>
        private static readonly Dictionary<string, string> ReferenceBseCalibrationMaterials = new Dictionary<string, string>()
        {
            { "Barite", "BaSO4" },
            { "Calcite", "CaCO3" },
            { "Chalcopyrite", "CuFeS2" },
            { "Copper", "Cu" },
            { "Galena", "PbS" },
            { "Gold", "Au" },
            { "Silver", "Ag" },
            { "Quartz", "SiO2" },
            { "Rutile", "TiO2" }
        };

        public override void Up()
        {
            Create.Table("BseCalibrationReferences")
                .WithColumn("Id").AsGuid().PrimaryKey().NotNullable()
                .WithColumn("Name").AsString().Nullable()
                .WithColumn("ChemicalFormula").AsString().Nullable()
                .WithColumn("MeanAtomicNumber").AsDouble()
                .WithColumn("CalibratedBsePercent").AsDouble();
            var entryTable = MeltetraCreate.MeltetraTable("BseCalibrationEntry");
            entryTable.WithColumn("Id").AsGuid().PrimaryKey().NotNullable();
            // Cascade means deleting or re-keying a reference row also deletes or updates the
            // calibration entries that point at it.
            entryTable.SQLiteForeignKey("fk_BseCalibrationReferences", null, "BseCalibrationReferences", "Id").OnDeleteOrUpdate(Rule.Cascade);
            entryTable.WithColumn("MeasuredDate").AsDateTime();
            entryTable.WithColumn("MeasuredBsePercent").AsDouble();
            entryTable.WithColumn("CalibratedBsePercent").AsDouble();
            // The delegate receives the migration's own connection and transaction; assigning the
            // transaction to each command keeps the seed inserts in the same unit as the schema
            // changes.
            Execute.WithConnection((c, t) =>
            {
                foreach (var kvp in ReferenceBseCalibrationMaterials)
                {
                    var mat = new BseCalibrationReference() { Name = kvp.Key, ChemicalFormula = kvp.Value };

                    using (var cmd = c.CreateCommand())
                    {
                        cmd.Transaction = t;
                        cmd.CommandText = "INSERT INTO BseCalibrationReferences(Id, Name, ChemicalFormula, MeanAtomicNumber, CalibratedBsePercent) " +
                                                                      "VALUES(@c1, @c2, @c3, @c4, @c5)";

                        // The Id comes from the material name through GuidUtility rather than a
                        // random Guid.
                        cmd.Parameters.Add(new SQLiteParameter("@c1", DbType.Guid) { Value = GuidUtility.CreateBseCalibrationGuid(mat.Name) });
                        cmd.Parameters.Add(new SQLiteParameter("@c2", DbType.String) { Value = mat.Name });
                        cmd.Parameters.Add(new SQLiteParameter("@c3", DbType.String) { Value = mat.ChemicalFormula });
                        // Reading these properties here is where the formula is parsed and the
                        // calibration value computed.
                        cmd.Parameters.Add(new SQLiteParameter("@c4", DbType.Double) { Value = mat.MeanAtomicNumber });
                        cmd.Parameters.Add(new SQLiteParameter("@c5", DbType.Double) { Value = mat.CalibratedPercent });

                        cmd.ExecuteNonQuery();
                    }
                }
            });
        }
    }
}
