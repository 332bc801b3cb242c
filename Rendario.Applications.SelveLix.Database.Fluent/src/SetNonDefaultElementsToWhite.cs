namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
	using System.Collections.Generic;
	using System.Linq;

	using Rendario.Applications.SelveLix.Database;
	using Rendario.Applications.SelveLix.Database.Fluent;

	using FluentMigrator;
	using System;

	[Migration(201510291606)]
	public class SetNonDefaultElementsToWhite : MeltetraMigration
	{
		private const string TableName = "ElementColours";

		public override void Up()
		{
			//add a column for whether an element is checked by default.
			//setting it to 0 will change old data to be unchecked. We will simply perform an update right after this step to check the elements
			//that should be. This is done to allow for less imperative code in task runner
			Alter.Table(TableName).AddColumn("DefaultChecked").AsBoolean().NotNullable().WithDefaultValue(false).AddColumn("SortOrder").AsInt32().NotNullable()
				 .WithDefaultValue(1);
			

			//add update statements for the colours
			Execute.Sql(string.Format(@"UPDATE ElementColours SET colour='#FFFFFFFF' WHERE AtomicNumber NOT IN (11,12,13,14,15,16,19,20,22,25,26,40)
                                                              AND ElementPalette_id IN (SELECT Id FROM ElementPalette WHERE name='Default')"));

			// This colour change has no palette filter, so silicon turns this colour in every
			// palette, not just the default one.
			Execute.Sql(string.Format(@"UPDATE ElementColours SET colour='#FFC9C57C' WHERE AtomicNumber=14"));

			Execute.Sql(string.Format(@"UPDATE ElementColours SET DefaultChecked=1 WHERE AtomicNumber IN (11,12,13,15,16,19,20,22,25,26,40)
                                                              AND ElementPalette_id IN (SELECT Id FROM ElementPalette WHERE name='Default')"));

			//our sort order will be a concatenated list of the above selected elements first in that order then the rest.
			var elementSortOrder = new List<int> {11,12,13,14,15,16,19,20,22,25,26,40};
			// Atomic numbers 1 to 110 minus the twelve listed above, so every element appears
			// exactly once in the final order.
			var elementsInTable = Enumerable.Range(1, 110).Where((el) => !elementSortOrder.Contains(el)).ToList();
			elementSortOrder.AddRange(elementsInTable);

			// SortOrder starts at 1, so sodium (11) gets 1, silicon (14) gets 4, and hydrogen (1)
			// gets 13, the first value after the twelve listed elements.
			var sortOR = 1;
			foreach (var element in elementSortOrder)
			{
				Execute.Sql(string.Format(@"UPDATE ElementColours SET SortOrder={0} WHERE AtomicNumber = {1}
                                                              AND ElementPalette_id IN (SELECT Id FROM ElementPalette WHERE name='Default')", sortOR++, element));
			}
		}

		public override void Down()
		{
			// This migration cannot be rolled back.
			throw new NotSupportedException();
		}
	}
}
