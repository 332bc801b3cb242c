using System.Data;
using FluentMigrator;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201605241441)]
    public class UpdateKaoliniteElementalVariation : MeltetraMigration
    {
        private const string KaoliniteCategoryId = "01.05.01.01";

        public override void Up()
        {
            Execute.WithConnection((c, t) =>
            {
                if (!IsIronToOxygenVariationAlreadyPresent(c, t))
                    return;
                    
                if (IsIronToAluminiumVariationAlreadyPresent(c, t))
                {
                    DeleteIronToOxygenVariation(c, t);
                }
                else if (IsIronToOxygenInRange(c, t))
                {
                    ChangeIronToOxygenToIronToAluminium(c, t);
                }
           });
        }

        /// <summary>
        /// Yields a subquery listing MineralComponent Ids with the given element symbol on any
        /// mineral linked to the kaolinite category id. The symbol is written into the text as a
        /// quoted literal.
        /// </summary>
        private static string FindElementSql(string elementSymbol)
        {
            var sql = $@"SELECT mc.ID FROM MineralComponent mc
                    INNER JOIN MineralCategories mcat on mcat.[Mineral_Id] = mc.[Mineral_Id]
                    INNER JOIN Category cat on cat.[Id] = mcat.[Category_Id]
                    WHERE cat.[CategoryId] IN('{KaoliniteCategoryId}')
                    AND mc.[ElementSymbol] = '{elementSymbol}'
                ";
            return sql;
        }

        /// <summary>
        /// Example: ("O", "Fe") selects the variations with ElementSymbol Fe whose component is one
        /// of the O components found by FindElementSql.
        /// </summary>
        private static string FindVariationSql(string sourceElement, string variedElement)
        {
            var sourceElementQuery = FindElementSql(sourceElement);
            var sql = $@"SELECT * FROM ElementalVariation ev WHERE ev.MineralComponent_Id IN ({sourceElementQuery}) AND ElementSymbol = '{variedElement}'";
            return sql;
        }

        /// <summary>
        /// Re-points Fe variations on the O component to the Al component of the same category,
        /// through two scalar subqueries.
        /// </summary>
        private static string ExecuteUpdateSql()
        {
            string findAlElement = FindElementSql("Al");
            string findOElement = FindElementSql("O");
            string sql = $@"Update ElementalVariation
                  SET MineralComponent_Id = ({findAlElement}) WHERE MineralComponent_Id = ({findOElement}) AND ElementSymbol = 'Fe'";
            return sql;
        }

        private bool IsElementToElementVariationAlreadyPresent(IDbConnection c, IDbTransaction t, string sourceElement, string varyingElement)
        {
            // The initial value is replaced by the scalar result; the cast expects count(*) to
            // come back as a long.
            long count = -1;
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = $"Select count(*) from ({FindVariationSql(sourceElement, varyingElement)})";

                count = (long)command.ExecuteScalar();
            }

            return count > 0;
        }

        private bool IsIronToAluminiumVariationAlreadyPresent(IDbConnection c, IDbTransaction t)
        {
            return IsElementToElementVariationAlreadyPresent(c, t, "Al", "Fe");
        }

        private bool IsIronToOxygenVariationAlreadyPresent(IDbConnection c, IDbTransaction t)
        {
            return IsElementToElementVariationAlreadyPresent(c, t, "O", "Fe");
        }

        /// <summary>
        /// Reads MaxPercentage from the first matching O–Fe variation only. If no row comes back,
        /// maxRange stays 0 and the result is true. Example: 12 gives true, so the variation is
        /// moved; 20 gives false.
        /// </summary>
        public bool IsIronToOxygenInRange(IDbConnection c, IDbTransaction t)
        {
            double maxRange = 0d;
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = $"Select MaxPercentage from ({FindVariationSql("O", "Fe")})";

                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        maxRange = reader.GetDouble(0);
                        break;
                    }
                }
            }

            return maxRange <= 15;
        }

        private void ChangeIronToOxygenToIronToAluminium(IDbConnection c, IDbTransaction t)
        {
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = ExecuteUpdateSql();
                var reader = command.ExecuteNonQuery();
            }
        }

        private void DeleteIronToOxygenVariation(IDbConnection c, IDbTransaction t)
        {
            string findOElement = FindElementSql("O");
            using (var command = c.CreateCommand())
            {
                command.Transaction = t;
                command.CommandText = $"DELETE FROM ElementalVariation WHERE MineralComponent_Id IN ({findOElement}) AND ElementSymbol = '{"Fe"}'";
                command.ExecuteNonQuery();
            }
        }
      
        public override void Down()
        {
            throw new System.NotImplementedException();
        }
    }
}
