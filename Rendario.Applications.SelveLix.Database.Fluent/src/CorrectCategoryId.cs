/*
 * Strips a fixed-length prefix from CategoryId on categories whose level is named Mineral or
 * Mineral Variety.
 */
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201507291505)]
    public class CorrectCategoryId : MeltetraMigration
    {
        public override void Up()
        {
            // SUBSTR from position 4 drops the first three characters, so 'abcdefg' becomes
            // 'defg'; the next statement drops twelve.
            Execute.Sql("UPDATE Category SET CategoryId = SUBSTR(CategoryId, 4, LENGTH(CategoryId)) WHERE Level_Id in (SELECT Id FROM GroupingLevel WHERE Name = 'Mineral');");

            Execute.Sql("UPDATE Category SET CategoryId = SUBSTR(CategoryId, 13, LENGTH(CategoryId)) WHERE Level_Id in (SELECT Id FROM GroupingLevel WHERE Name = 'Mineral Variety');");
        }

        public override void Down()
        {
            throw new System.NotSupportedException();
        }
    }
}
