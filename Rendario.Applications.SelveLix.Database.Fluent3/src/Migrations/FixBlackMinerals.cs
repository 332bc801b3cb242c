/*
 * Registers a migration version whose Up runs no statements, so applying it only records that
 * version as applied.
 */
using FluentMigrator;
using System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations;

[Migration(202309061200)]
public sealed class FixBlackMinerals : Migration
{
	public override void Up()
	{
	}


	public override void Down()
	{
		throw new NotImplementedException();
	}
}
