using FluentMigrator;
using Welteren.Utils.Common;
using System;
using System.Data;
using System.Data.SQLite;
using Rendario.Applications.SelveLix.BasicTypes;
using Rendario.Applications.SelveLix.BasicTypes.Models;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

/// <summary>
/// Seeds the rows the code looks up by name whatever a recipe holds: the "Default" category and
/// element palettes, the "Dana classification" grouping with its four levels (class, group,
/// mineral, variety), the "Density" and "Hardness" property descriptors and the "Unclassified"
/// solid solution. A row whose name is already present is left as it is. No mineral, recipe or
/// spectrum is added. It runs just before <see cref="AddPorosityAsMineral"/>, which needs these rows.
/// </summary>
[Migration(202404120730)]
public sealed class AddReferenceDataDefaults : Migration
{
    private const string DanaClassification = "Dana classification";

    public override void Up()
    {
        Execute.WithConnection((connection, transaction) =>
        {
            Insert(connection, transaction, "INSERT INTO Palette (Id, Name) SELECT @Id, @Name WHERE NOT EXISTS (SELECT 1 FROM Palette WHERE Name = @Name)",
                ("@Id", GuidUtility.Create(GuidNamespaces.Category, "DefaultPalette")), ("@Name", "Default"));
            Insert(connection, transaction, "INSERT INTO ElementPalette (Id, Name) SELECT @Id, @Name WHERE NOT EXISTS (SELECT 1 FROM ElementPalette WHERE Name = @Name)",
                ("@Id", GuidUtility.Create(GuidNamespaces.Category, "DefaultElementPalette")), ("@Name", "Default"));

            var groupingId = GuidUtility.Create(GuidNamespaces.Category, DanaClassification);
            if (Insert(connection, transaction, "INSERT INTO MineralGrouping (Id, Name) SELECT @Id, @Name WHERE NOT EXISTS (SELECT 1 FROM MineralGrouping WHERE Name = @Name)",
                    ("@Id", groupingId), ("@Name", DanaClassification)) == 1)
            {
                var levels = new[] { "Class", "Group", "Mineral", "Mineral Variety" };
                for (var order = 0; order < levels.Length; order++)
                {
                    Insert(connection, transaction, "INSERT INTO GroupingLevel (Id, Name, \"Order\", MineralGrouping_Id) VALUES (@Id, @Name, @Order, @GroupingId)",
                        ("@Id", GuidUtility.Create(GuidNamespaces.Category, DanaClassification + " " + levels[order])), ("@Name", levels[order]), ("@Order", order), ("@GroupingId", groupingId));
                }
            }

            foreach (var (name, unit, maxRange) in new[] { ("Density", (object)"g/cm^3", 23), ("Hardness", DBNull.Value, 10) })
            {
                Insert(connection, transaction, "INSERT INTO PropertyDescriptor (Id, Name, DataType, Unit, IsCustom, IsOptional, ParentType, IsMetadata, DefaultValue, MinRange, MaxRange) " +
                        "SELECT @Id, @Name, @DataType, @Unit, 0, 0, @ParentType, 0, '0', 0, @MaxRange WHERE NOT EXISTS (SELECT 1 FROM PropertyDescriptor WHERE Name = @Name)",
                    ("@Id", GuidUtility.Create(GuidNamespaces.Category, name + "PropertyDescriptor")), ("@Name", name), ("@DataType", (int)TypeEnum.Numeric),
                    ("@Unit", unit), ("@ParentType", (int)ParentTypeEnum.Mineral), ("@MaxRange", maxRange));
            }

            // The Unclassified solid solution has no category and no end members.
            Insert(connection, transaction, "INSERT INTO SolidSolution (Id, Name, Category_Id, Series) SELECT @Id, @Name, NULL, 0 WHERE NOT EXISTS (SELECT 1 FROM SolidSolution WHERE Name = @Name)",
                ("@Id", SolidSolutionName.Unclassified.Id), ("@Name", SolidSolutionName.Unclassified.AsString));
        });
    }

    private static int Insert(IDbConnection connection, IDbTransaction transaction, string sql, params (string Name, object Value)[] parameters)
    {
        using var command = connection.CreateCommand();
        command.Transaction = transaction;
        command.CommandText = sql;
        foreach (var (name, value) in parameters)
        {
            command.Parameters.Add(value is Guid
                ? new SQLiteParameter(name, DbType.Guid) { Value = value }
                : new SQLiteParameter(name, value));
        }
        return command.ExecuteNonQuery();
    }

    public override void Down()
    {
        throw new NotImplementedException();
    }
}
