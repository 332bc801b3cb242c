using System.Data.SQLite;
using FluentMigrator;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using Welteren.Utils.Common;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

public partial class ImportMineralReferenceSpectraMay2024 : Migration
{
    // The records to import: none are shipped, so the import adds no spectra.
    static ImportMineralReferenceSpectraMay2024() => linesToImport = new string[0];
}
