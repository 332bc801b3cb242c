/*
 * Migration that recolours periodic-table entries stored as plain white, resets which elements are
 * checked by default, and reorders elements so rare or undetectable ones sort last. Up first
 * queues two SQL statements that clear and then set DefaultChecked. It then runs a connection
 * action that reads the white rows, builds a fixed-seed colour table indexed by atomic number,
 * writes colours for those rows and rewrites SortOrder for every atomic number up to the table's
 * maximum. The element sets, built in field initializers, feed both the colour choice and the sort
 * order. Down throws, so the change is one-way.
 */
namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SQLite;
    using System.Drawing;
    using System.Linq;

    using FluentMigrator;

    using Welteren.Utils.Common.QSUtils;

    using Rendario.Applications.SelveLix.Utils;

    [Migration(201908051022)]
    public class ChangeWhiteElementsToColour : MeltetraMigration
    {
        /// <summary>
        /// Noble gases and elements without stable isotopes get magenta instead of a random colour,
        /// and both sets also sort last.
        /// </summary>
        private readonly HashSet<int> NobleGasses = new HashSet<int>
                                                  {
                                                      GetAtomicNumber("He"),
                                                      GetAtomicNumber("Ne"),
                                                      GetAtomicNumber("Ar"),
                                                      GetAtomicNumber("Kr"),
                                                      GetAtomicNumber("Xe"),
                                                      GetAtomicNumber("Rn")
                                                  };

        private readonly HashSet<int> ElementsWithNoStableIsotopes = new HashSet<int>
                                                                   {
                                                                       GetAtomicNumber("Tc"),
                                                                       GetAtomicNumber("Pm"),
                                                                       GetAtomicNumber("Po"),
                                                                       GetAtomicNumber("At"),
                                                                       GetAtomicNumber("Fr"),
                                                                       GetAtomicNumber("Ra"),
                                                                       GetAtomicNumber("Ac")
                                                                   };

        /// <summary>
        /// He appears here and in NobleGasses; the constructor merges them into one set, so it is
        /// counted once.
        /// </summary>
        private readonly HashSet<int> ElementsTooLightToBeDetactableWithEds = new HashSet<int>
                                                                            {
                                                                                GetAtomicNumber("H"),
                                                                                GetAtomicNumber("He"),
                                                                                GetAtomicNumber("Li"),
                                                                                GetAtomicNumber("Be"),
                                                                                GetAtomicNumber("B")
                                                                            };

        /// <summary>
        /// Applied after random generation, so these two entries replace whatever the seeded
        /// generator produced; each key must be below Np or the array write throws.
        /// </summary>
        private readonly Dictionary<int, Color> SpecificElementColours = new Dictionary<int, Color>
                                                                      {
                                                                          { GetAtomicNumber("C"), Color.FromArgb(51, 51, 51) }, // Graphite - dark grey
                                                                          { GetAtomicNumber("Au"), Color.Gold }
                                                                      };

        /// <summary>
        /// Enumerable.Range takes a start and a count, so this is atomic numbers 93 through 192,
        /// all beyond the fallback count of 92.
        /// </summary>
        private readonly IEnumerable<int> ElementsTooHeavyToExistInMinerals = Enumerable.Range(93, 100);
        
        /// <summary>
        /// These atomic numbers are written straight into an SQL IN list by
        /// UpdateDefaultCheckedToIncludeMetals; every other element is left unchecked.
        /// </summary>
        private readonly List<int> DefaultEnabledElements = new List<int>
                                                              {
                                                                  11, // Na
                                                                  12, // Mg
                                                                  13, // Al
                                                                  14, // Si
                                                                  15, // P
                                                                  16, // S
                                                                  19, // K
                                                                  20, // Ca
                                                                  22, // Ti
                                                                  25, // Mn
                                                                  26, // Fe
                                                                  40, // Zr
                                                                  24, // Cr
                                                                  25, // Mn
                                                                  27, // Co
                                                                  28, // Ni
                                                                  29, // Cu
                                                                  30, // Zn
                                                                  39, // Y
                                                                  46, // Pd
                                                                  47, // Ag
                                                                  56, // Ba
                                                                  78, // Pt
                                                                  79, // Au
                                                                  82  // Pb
                                                              };

        /// <summary>
        /// Colour given to every element that SkipElementColour rejects.
        /// </summary>
        private static readonly Color UnassignedElementColourFromDukeNukemPink = Color.Magenta;

        public ChangeWhiteElementsToColour()
        {
            // Field initializers run before this body, so the four sets are already filled; the
            // union is used only by BuildSortOrder.
            this.ElementsToPutAtEnd = new HashSet<int>(
                this.NobleGasses.Concat(this.ElementsWithNoStableIsotopes)
                    .Concat(this.ElementsTooLightToBeDetactableWithEds)
                    .Concat(this.ElementsTooHeavyToExistInMinerals));
        }

        /// <summary>
        /// Size of the colour table, covering indices 0 to 92, so only atomic numbers below 93 can
        /// be recoloured.
        /// </summary>
        private const int Np = 93;

        private readonly HashSet<int> ElementsToPutAtEnd;

        public override void Up()
        {
            // Calls Execute.Sql directly, so its two statements are queued ahead of the connection
            // action below.
            UpdateDefaultCheckedToIncludeMetals();
            Execute.WithConnection(
                (c, t) =>
                    {
                        // Only rows still stored as white are changed, so elements that already
                        // have a colour keep it.
                        var elementsToUpdate = this.FindWhiteElements(c, t);
                        var randomElementColours = this.GenerateRandomElementColours();

                        this.WriteNewColours(c, t, elementsToUpdate, randomElementColours);
                        // Sort order is rewritten for every element, not only the recoloured ones.
                        UpdateElementSortOrder(c, t);
                    });
        }
        private void UpdateDefaultCheckedToIncludeMetals()
        {
            // Need to set all of them to false first
            var updateDefaultCheckForAllSql = @"UPDATE ElementColours SET DefaultChecked=0;";
            // The list holds only ints, so it is interpolated into the SQL as a comma-separated
            // literal, for example IN (11,12,13,...).
            var sql = $"UPDATE ElementColours SET DefaultChecked=1 WHERE AtomicNumber IN ({string.Join(",", this.DefaultEnabledElements)})";
            Execute.Sql(updateDefaultCheckForAllSql);
            Execute.Sql(sql);
        } 

        private void UpdateElementSortOrder(IDbConnection c, IDbTransaction t)
        {
            // Each element gets its own parameterized UPDATE inside the migration's transaction;
            // an atomic number with no row updates nothing.
            foreach (var kvp in this.BuildSortOrder(c, t))
            {
                var atomicNumber = kvp.Key;
                var sortOrder = kvp.Value;
                using (var sortOrderUpdateCommand = c.CreateCommand())
                {
                    sortOrderUpdateCommand.Transaction = t;
                    sortOrderUpdateCommand.CommandText = "UPDATE ElementColours SET SortOrder=@order WHERE AtomicNumber=@AtomicNumber";
                    sortOrderUpdateCommand.Parameters.Add(new SQLiteParameter("@order", DbType.Int32) { Value = sortOrder });
                    sortOrderUpdateCommand.Parameters.Add(new SQLiteParameter("@AtomicNumber", DbType.Int32) { Value = atomicNumber });
                    sortOrderUpdateCommand.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Gives consecutive numbers from 0 first to every atomic number outside
        /// ElementsToPutAtEnd, then continues numbering the rest, each pass in ascending atomic
        /// number. With 92 elements, the 17 distinct end elements up to 92 take 75 to 91: C (6)
        /// gets 0 because H through B are all deferred, H gets 75 and He 76.
        /// </summary>
        private Dictionary<int, int> BuildSortOrder(IDbConnection c, IDbTransaction t)
        {
            int elementCount;
            using (var selectMaxElementCount = c.CreateCommand())
            {
                selectMaxElementCount.Transaction = t;
                selectMaxElementCount.CommandText = "SELECT MAX(AtomicNumber) FROM ElementColours";
                var maxAtomicNumberResult = selectMaxElementCount.ExecuteScalar();
                // SQLite returns integer aggregates as a long; an empty table yields DBNull, which
                // fails the pattern and falls back to 92.
                if (maxAtomicNumberResult is long count)
                {
                    elementCount = (int)count;
                }
                else
                {
                    elementCount = 92;
                }
            }

            var sortOrder = new Dictionary<int, int>();
            var sortNumber = 0;
            // Add all the least important elements to the end
            for (var i = 1; i <= elementCount; ++i)
            {
                if(!this.ElementsToPutAtEnd.Contains(i))
                {
                    sortOrder[i] = sortNumber++;
                }
            }

            for (var i = 1; i <= elementCount; ++i)
            {
                // The second pass picks up exactly the elements the first pass skipped, so every
                // number from 1 to elementCount ends with a unique order.
                if (!sortOrder.ContainsKey(i))
                {
                    sortOrder[i] = sortNumber++;
                }
            }

            return sortOrder;
        }

        /// <summary>
        /// Writes the generated colour for each white element as a hex string; atomic numbers of Np
        /// or more fall outside the array and stay white.
        /// </summary>
        private void WriteNewColours(
            IDbConnection c,
            IDbTransaction t,
            HashSet<int> elementsToUpdate,
            Color[] randomElementColours)
        {
            foreach (var elementAtomicNumber in elementsToUpdate)
            {
                if (elementAtomicNumber < randomElementColours.Length)
                {
                    var randomColour = randomElementColours[elementAtomicNumber];

                    var colourString = randomColour.ToHexString();
                    using (var updateColourCommand = c.CreateCommand())
                    {
                        updateColourCommand.Transaction = t;
                        updateColourCommand.CommandText = "UPDATE ElementColours SET Colour=@Colour WHERE AtomicNumber=@AtomicNumber";
                        updateColourCommand.Parameters.Add(new SQLiteParameter("@Colour", DbType.String) { Value = colourString });
                        updateColourCommand.Parameters.Add(new SQLiteParameter("@AtomicNumber", DbType.Int32) { Value = elementAtomicNumber });
                        updateColourCommand.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Builds one colour per index 0 to 92 from a random hue, saturation and brightness, then
        /// applies the fixed overrides.
        /// </summary>
        private Color[] GenerateRandomElementColours()
        {
            // Fixed seed, so every database receives the same colours for the same elements.
            var random = new Random(12345678);

            var rgb = new Color[Np];

            for (var i = 0; i < Np; i++)
            {
                // range 0 to 360
                var h = (float)(random.NextDouble() * 360);
                // range 0.6 to 1.0
                var s = (float)(random.NextDouble() * 0.4 + 0.6);
                // range 0.2 to 0.7 (a brightness less than 0.2 is almost black; a brightness > 0.7 fades to white)
                var b = (float)(random.NextDouble() * (0.7 - 0.2) + 0.2);

                // The three random draws happen even for skipped elements, so each element's
                // colour does not depend on which elements are skipped; index 0 is also filled
                // though no element uses it.
                rgb[i] = SkipElementColour(i) ? UnassignedElementColourFromDukeNukemPink : ColorExtensions.ColorFromAhsb(h, s, b, 255);
            }

            this.OverwriteSpecificElementColours(rgb);

            return rgb;
        }

        /// <summary>
        /// Writes into the array passed in, so the caller's table is changed in place.
        /// </summary>
        private void OverwriteSpecificElementColours(Color[] elementColours)
        {
            foreach (var kvp in this.SpecificElementColours)
            {
                elementColours[kvp.Key] = kvp.Value;
            }
        }

        /// <summary>
        /// True for noble gases and elements without stable isotopes; light or superheavy elements
        /// still get a random colour.
        /// </summary>
        private bool SkipElementColour(int atomicNumber)
        {
            return this.NobleGasses.Contains(atomicNumber) || this.ElementsWithNoStableIsotopes.Contains(atomicNumber);
        }

        /// <summary>
        /// Matches the exact text '#FFFFFFFF', so white stored in another format is not found; the
        /// HashSet drops repeated atomic numbers.
        /// </summary>
        private HashSet<int> FindWhiteElements(IDbConnection c, IDbTransaction t)
        {
            var elementsToUpdate = new HashSet<int>();
            using (var queryCommand = c.CreateCommand())
            {
                queryCommand.Transaction = t;
                queryCommand.CommandText = "SELECT AtomicNumber FROM ElementColours WHERE Colour='#FFFFFFFF'";
                using (var r = queryCommand.ExecuteReader())
                {
                    while (r.Read())
                    {
                        var atomicNumber = r.GetInt32(0);
                        elementsToUpdate.Add(atomicNumber);
                    }
                }
            }

            return elementsToUpdate;
        }

        /// <summary>
        /// Static so the field initializers above can call it before any instance exists.
        /// </summary>
        private static int GetAtomicNumber(string symbol)
        {
            return QSPeriodicTable.GetElement(symbol).AtomicNumber;
        }

        public override void Down()
        {
            throw new NotImplementedException();
        }
    }
}
