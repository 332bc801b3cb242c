/*
 * Adds a BeamCurrentAmperes column to ElementReferenceSpectra and fills it per X-ray detector
 * model. Up returns at once when the column already exists, so a database that has it is left
 * untouched. Otherwise it adds the column with a NULL default. It then runs one UPDATE per voltage
 * for the two models that have voltage-keyed tables, and one UPDATE for the third model regardless
 * of voltage. Rows of any other model or voltage keep NULL.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using Rendario.Applications.SelveLix.Report.Types;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202411030600L)]
public sealed class ElementReferenceSpectraBeamCurrent : Migration
{
    /// <summary>
    /// Holds the beam current in amperes for each beam voltage. Only rows whose voltage matches one
    /// of these three keys are updated.
    /// </summary>
    private readonly Dictionary<VoltageKv, double> Bruker5BeamCurrent = new()
    {
        { VoltageKv.Create(15), 0.000000000051421582711933005 },
        { VoltageKv.Create(20), 0.00000000001612590990921100 },
        { VoltageKv.Create(25), 0.00000000015023436047290003 }
    };

    private readonly Dictionary<VoltageKv, double> Bruker6BeamCurrent = new()
    {
        { VoltageKv.Create(15), 0.00000000008436005856261500 },
        { VoltageKv.Create(20), 0.00000000004596576566812101 },
        { VoltageKv.Create(25), 0.000000000055850992868164003 }
    };

    /// <summary>
    /// This single value is applied to the third model's rows at every voltage.
    /// </summary>
    private const double Bruker7BeamCurrentAmps = 0.00000000010234600000000000;

    private const string ElementReferenceSpectraTable = "ElementReferenceSpectra";
    private const string BeamCurrentAmperesColumn = "BeamCurrentAmperes";

    public override void Up()
    {
        Execute.WithConnection((c, t) =>
        {
            if (RawSqlMigrations.DoesTableContainColumn(c, t, ElementReferenceSpectraTable, BeamCurrentAmperesColumn))
            {
                return;
            }

            AddNewColumn(c, t, ElementReferenceSpectraTable, BeamCurrentAmperesColumn);
            UpdateBeamCurrent(c, t, Bruker5BeamCurrent, "XFlash 5030");
            UpdateBeamCurrent(c, t, Bruker6BeamCurrent, "XFlash 6 Series");
            UpdateBeamCurrent(c, t, Bruker7BeamCurrentAmps, "XFlash 7 Series");
        });
    }

    private static void AddNewColumn(IDbConnection c, IDbTransaction t, string tableName, string columnName)
    {
        // The numeric default null leaves every existing row NULL until the updates below set it.
        string sql = "alter table '" + tableName + "' add column \"" + columnName + "\" numeric default null";
        ExecuteCommand(c, t, sql);
    }

    /// <summary>
    /// Runs one statement on the migration transaction and attaches each parameter it is given.
    /// Callers without parameters, such as AddNewColumn, pass none.
    /// </summary>
    private static void ExecuteCommand(IDbConnection c, IDbTransaction t, string sql, params IDataParameter[] parameters)
    {

        using (var command = c.CreateCommand())
        {
            command.Transaction = t;
            command.CommandText = sql;
            foreach (var parameter in parameters)
            {
                command.Parameters.Add(parameter);
            }

            command.ExecuteNonQuery();
        }
    }

    /// <summary>
    /// This overload takes a single current and matches rows on the detector model only.
    /// </summary>
    private void UpdateBeamCurrent(IDbConnection c, IDbTransaction t, double beamCurrent, string xrayDetector)
    {
        var sql = @"
UPDATE ElementReferenceSpectra 
SET BeamCurrentAmperes = @BeamCurrent 
WHERE SystemConfig_XRayDetectorModel = @XRayDetector
";
        ExecuteCommand(c, t, sql,
            new SQLiteParameter("@BeamCurrent", DbType.Double) { Value = beamCurrent },
            new SQLiteParameter("@XRayDetector", DbType.String) { Value = xrayDetector });
    }

    /// <summary>
    /// For each entry, the voltage's Value is written into the SQL text, while the current and
    /// detector are bound as parameters. For example, the entry keyed by VoltageKv.Create(20)
    /// updates only that detector's rows whose SystemConfig_BeamVoltageKeV equals that key's Value.
    /// </summary>
    private void UpdateBeamCurrent(IDbConnection c, IDbTransaction t, Dictionary<VoltageKv, double> beamCurrentData, string xrayDetector)
    {
        foreach (var entry in beamCurrentData)
        {
            var voltage = entry.Key;
            var beamCurrent = entry.Value;
            var sql = $@"
UPDATE ElementReferenceSpectra 
SET BeamCurrentAmperes = @BeamCurrent 
WHERE SystemConfig_XRayDetectorModel = @XRayDetector
AND SystemConfig_BeamVoltageKeV = {voltage.Value}
";
            ExecuteCommand(c, t, sql,
                new SQLiteParameter("@BeamCurrent", DbType.Double) { Value = beamCurrent },
                new SQLiteParameter("@XRayDetector", DbType.String) { Value = xrayDetector });
        }
    }

    public override void Down() { }
}
