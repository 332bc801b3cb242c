/*
 * Deletes every ElementalVariation row whose mineral component belongs to a mineral in either of
 * two listed categories, using one DELETE with a joined subquery.
 */
using System.Linq;
using FluentMigrator;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201603140946)]
    public class DeleteChloriteElementVariations : MeltetraMigration
    {
        public override void Up()
        {
            string[] ids = { "'01.05.06.01'", "'01.05.04.01'" }; //should be chl or chlMg
            string sql = string.Format(@"DELETE FROM ElementalVariation WHERE ID IN
                (SELECT ev.ID FROM ElementalVariation ev
                  INNER JOIN MineralComponent mc ON mc.[Id] = ev.[MineralComponent_Id]
                  INNER JOIN MineralCategories mcat on mcat.[Mineral_Id] = mc.[Mineral_Id]
                  INNER JOIN Category cat on cat.[Id] = mcat.[Category_Id]
                  WHERE cat.[CategoryId] IN({0})
                )", string.Join(",", ids));
            Execute.Sql(sql);
        }
    }

}
