/*
 * Registers a migration version with an empty Up. Running it changes no tables; FluentMigrator
 * only records the version in its history.
 */
using FluentMigrator;
using System;
using Rendario.Applications.SelveLix.BasicTypes.Models;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202311100900)]
public sealed class PurgeFloatingSolidSolutionRows : Migration
{
	public override void Up()
	{
	}


	public override void Down()
	{
		throw new NotImplementedException();
	}
}
