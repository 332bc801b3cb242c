/*
 * Rewrites the vertex JSON of seven existing pyroxene compositional range rows with new polygon
 * coordinates. It first checks for exactly one solid solution named Pyroxene whose end-member
 * categories are exactly Enstatite, Ferrosilite and Ca2Si2O6. It then looks up range rows by
 * species name and carries on only if it finds as many rows as there are species definitions. Each
 * matched row's RangeStore is replaced with the JSON of the species definition of the same name.
 * Any failed check or count mismatch ends the migration without writing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Text;
using Rendario.Applications.SelveLix.Utils;
using FluentMigrator;
using Welteren.Utils.Common;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// This version is higher than PyroxeneSolidSolution's, so FluentMigrator applies this patch
    /// after it.
    /// </summary>
    [Migration( 202009301429L )]
    public class PyroxeneSolidSolutionPatch : MeltetraMigration
    {
        /// <summary>
        /// These names form the expected category set in
        /// DoesDatabaseContainExpectedPyroxeneSolidSolution. There they are compared exactly.
        /// </summary>
        private const string Enstatite = "Enstatite";
        private const string Ferrosilite = "Ferrosilite";
        private const string Wollastonite = "Ca2Si2O6";
        private const string Pyroxene = "Pyroxene";

        public override void
            Up()
        {
            Execute.WithConnection( ( c, t ) =>
                                    {
                                        // ensure the pyroxene solid solution is correct
                                        if ( !DoesDatabaseContainExpectedPyroxeneSolidSolution( c, t ) )
                                        {
                                            // When the check fails, nothing is updated and no
                                            // exception is raised.
                                            return;
                                        }

                                        var incorrectSpecies = FindIncorrectPyroxeneSpeciesRanges( c, t );
                                        // The lookup is not limited to the Pyroxene solid
                                        // solution, so it must find exactly seven rows. For
                                        // example, an extra Augite range elsewhere gives 8 and a
                                        // missing one gives 6, and both skip every update.
                                        if ( incorrectSpecies.Count != PyroxeneSpecies.Count )
                                        {
                                            return;
                                        }
                                        
                                        // updates the incorrect pyroxene species
                                        WriteNewOrthoPyroxeneSpeciesRanges( c, t, incorrectSpecies );
                                    } );
        }

        /// <summary>
        /// One existing range row found by name: its id, its species name, and the definition that
        /// owns it.
        /// </summary>
        private class PyroxeneSpeciesToUpdate
        {
            public Guid Id { get; set; }
            
            public string SpeciesName { get; set; }

            public Guid SolidSolutionCompositionalRangeDefinitionId { get; set; }
        }

        /// <summary>
        /// Passes only if exactly one solid solution is named Pyroxene and its end-member
        /// categories are exactly the three constants. A repeated or unknown name fails, as does a
        /// missing one.
        /// </summary>
        private bool DoesDatabaseContainExpectedPyroxeneSolidSolution( IDbConnection c,
                                                                       IDbTransaction t )
        {
            using( IDbCommand getPyroxeneSolidSolution = c.CreateCommand() )
            {
                const string q = @"SELECT COUNT(ss.Id) From SolidSolution ss WHERE ss.Name = 'Pyroxene'";
                getPyroxeneSolidSolution.Transaction = Transaction;
                getPyroxeneSolidSolution.CommandText = q;
                var resultCount = (long)getPyroxeneSolidSolution.ExecuteScalar();
                if ( resultCount != 1 )
                {
                    return false;
                }

                const string q1 =
                    @"SELECT cat.Name From SolidSolution ss
JOIN SolidSolutionMinerals ssm on ssm.SolidSolution_Id = ss.Id
JOIN MineralCategories mc on mc.Mineral_Id = ssm.Mineral_Id
JOIN Category cat on cat.Id = mc.Category_Id
WHERE ss.Name = 'Pyroxene'";
                getPyroxeneSolidSolution.Transaction = Transaction;
                getPyroxeneSolidSolution.CommandText = q1;
                var rangeNames = new HashSet<string> { Enstatite, Ferrosilite, Wollastonite };
                using( var r = getPyroxeneSolidSolution.ExecuteReader() )
                {
                    while( r.Read() )
                    {
                        var name = r.GetString( 0 );
                        if ( !rangeNames.Contains( name ) )
                        {
                            return false;
                        }

                        rangeNames.Remove( name );
                    }
                }

                if ( rangeNames.Any() )
                {
                    return false;
                }
            }

            return true;
        }

        private List<PyroxeneSpeciesToUpdate> FindIncorrectPyroxeneSpeciesRanges( IDbConnection c,
                                                                                   IDbTransaction t )
        {
            var incorrectSpecies = new List<PyroxeneSpeciesToUpdate>();
            using( IDbCommand cmd = c.CreateCommand() )
            {
                var sb = new StringBuilder();
                // Builds a quoted, comma-separated list and then trims the trailing comma. For
                // example, A and B give 'A','B', which becomes 'A','B'. The array must not be
                // empty, or the Substring call gets a negative length.
                for ( int i = 0; i < CompositionalRangesToEdit.Length; i++ )
                {
                    sb.Append( "'" );
                    sb.Append( CompositionalRangesToEdit[i] );
                    sb.Append( "'," );
                }
                var inclusion = sb.ToString();
                inclusion = inclusion.Substring( 0, inclusion.Length - 1 );

                // The names are inlined as SQL literals from the fixed array. The join only
                // requires each range to belong to an existing definition, whichever solid
                // solution that is.
                var findExistingRanges =
                    "SELECT sscr.Id,sscr.Name,sscr.SolidSolutionCompositionalRangeDefinitionId FROM SolidSolutionCompositionalRange " +
                    $"sscr \r\nJOIN SolidSolutionCompositionalRangeDefinition sscrd on sscr.SolidSolutionCompositionalRangeDefinitionId = " +
                    $"sscrd.Id \r\nWHERE sscr.Name IN({inclusion})";
                cmd.Transaction = Transaction;
                cmd.CommandText = findExistingRanges;

                using( var r = cmd.ExecuteReader() )
                {
                    while( r.Read() )
                    {
                        var spec = new PyroxeneSpeciesToUpdate
                                   {
                                       Id = r.GetGuid( 0 ),
                                       SpeciesName = r.GetString( 1 ),
                                       SolidSolutionCompositionalRangeDefinitionId = r.GetGuid( 2 )
                                   };
                        incorrectSpecies.Add( spec );
                    }
                }
            }

            return incorrectSpecies;
        }

        /// <summary>
        /// Replaces RangeStore on each found row with the JSON vertices of the species of the same
        /// name. It leaves the other columns as they are.
        /// </summary>
        private void WriteNewOrthoPyroxeneSpeciesRanges( IDbConnection c,
                                                         IDbTransaction t,
                                                         List<PyroxeneSpeciesToUpdate> speciesToUpdate
            )
        {
            string updateEntry =
                @"UPDATE SolidSolutionCompositionalRange SET RangeStore = @RangeStore WHERE Id=@Id";

            foreach( var pyroxene in speciesToUpdate )
            {
                // grabs the corresponding species object so we can grab the json encoded vertices
                var id = pyroxene.Id;
                // Single throws if the name matches no definition or more than one. Every found
                // name comes from CompositionalRangesToEdit, and those are also the
                // PyroxeneSpecies names.
                var species = PyroxeneSpecies.Single( o => string.Equals( o.Name,
                                                                          pyroxene.SpeciesName,
                                                                          StringComparison
                                                                              .InvariantCultureIgnoreCase ) );
                var jsonEncodedVertices = species.JsonEncodedVertices;

                // Update rows
                using( IDbCommand command = c.CreateCommand() )
                {
                    command.Transaction = t;
                    command.CommandText = updateEntry;

                    command.Parameters.Add( new SQLiteParameter( "@Id", DbType.Guid )
                                            {
                                                Value = id
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@RangeStore", DbType.String )
                                            {
                                                Value = jsonEncodedVertices
                                            } );
                    // If an update changes anything other than one row, the loop stops and the
                    // remaining rows keep their old RangeStore.
                    if ( command.ExecuteNonQuery() != 1 )
                    {
                        return;
                    }
                }
            }
        }

        public override void
            Down()
        {
        }

        private static string GetJosnVertextStore( SolidSolutionEntry pyroxene )
        {
            var enstatite = pyroxene.EndMembers.FirstOrDefault( n => string.Compare( n.Name, Enstatite, true ) ==
                                                                     0 );
            var ferrosilite = pyroxene.EndMembers.FirstOrDefault( n => string.Compare( n.Name, Ferrosilite, true ) ==
                                                                       0 );
            var wollastonite = pyroxene.EndMembers.FirstOrDefault( n => string.Compare( n.Name, Wollastonite, true ) ==
                                                                        0 );
            if ( enstatite == null || ferrosilite == null || wollastonite == null )
            {
                return null;
            }

            return JsonConvert.SerializeObject( new List<Guid>() { enstatite.Id, ferrosilite.Id, wollastonite.Id }, SerializerSettings );
        }

        /// <summary>
        /// computes a non-colliding guid from the supplied standard pyroxene id.
        /// </summary>
        private readonly PredictableNonCollidingGuidFactory<string> _guidFactory =
            new PredictableNonCollidingGuidFactory<string>( ( str, nameSuffix ) => $"standardpyroxene_{str}{nameSuffix}",
                                                            GuidUtility.CreateReportGroupingGuid );
        
        internal static readonly JsonSerializerSettings SerializerSettings =
            new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,
                Formatting = Formatting.Indented
            };

        /// <summary>
        /// Must stay non-empty and name the same seven species as PyroxeneSpecies. Up compares the
        /// number of rows found against PyroxeneSpecies.Count, and each found name must resolve to
        /// a definition.
        /// </summary>
        private static readonly string[] CompositionalRangesToEdit = new string[]
                                                                    {
                                                                        "Enstatite",
                                                                        "Ferrosilite",
                                                                        "Augite",
                                                                        "Pigeonite",
                                                                        "Diopside",
                                                                        "Hedenbergite",
                                                                        "INVALID"
                                                                    };

        /// <summary>
        /// The coordinates written by this patch, checked by each constructor's round trip.
        /// Pigeonite's top edge (12,23)–(88,23) is Augite's bottom edge. Diopside and Hedenbergite
        /// meet along x=50. INVALID's base (26,47)–(74,47) joins their top corners.
        /// </summary>
        private readonly List<SpeciesDefinition> PyroxeneSpecies =
            new List<SpeciesDefinition>
            {
                new SpeciesDefinition( "Enstatite",
                                       new[]
                                       {
                                           new Point( 0, 0 ),
                                           new Point( 5, 10 ),
                                           new Point( 50, 10 ),
                                           new Point( 50, 0 )
                                       } ),
                new SpeciesDefinition( "Ferrosilite",
                                       new[]
                                       {
                                           new Point( 50, 0 ),
                                           new Point( 100, 0 ),
                                           new Point( 95, 10 ),
                                           new Point( 50, 10 )
                                       } ),
                new SpeciesDefinition( "Augite",
                                       new[]
                                       {
                                           new Point( 19, 35 ),
                                           new Point( 81, 35 ),
                                           new Point( 88, 23 ),
                                           new Point( 12, 23 )
                                       } ),
                new SpeciesDefinition( "Pigeonite",
                                       new[]
                                       {
                                           new Point( 5, 10 ),
                                           new Point( 95, 10 ),
                                           new Point( 88, 23 ),
                                           new Point( 12, 23 )
                                       } ),
                new SpeciesDefinition( "Diopside",
                                       new[]
                                       {
                                           new Point( 19, 35 ),
                                           new Point( 50, 35 ),
                                           new Point( 50, 47 ),
                                           new Point( 26, 47 )
                                       } ),
                new SpeciesDefinition( "Hedenbergite",
                                       new[]
                                       {
                                           new Point( 50, 35 ),
                                           new Point( 81, 35 ),
                                           new Point( 74, 47 ),
                                           new Point( 50, 47 )
                                       } ),
                new SpeciesDefinition( "INVALID",
                                       new[]
                                       {
                                           new Point( 50, 87 ),
                                           new Point( 26, 47 ),
                                           new Point( 74, 47 )
                                       },
                                       impossible: true )
            };
    }
}
