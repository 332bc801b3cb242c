/*
 * Writes a set of named pyroxene composition polygons into the database, but only when the
 * Orthopyroxene solid solution is found in one exact expected shape. Up runs a chain of read-only
 * checks first, and any failed check ends the migration without writing. After that it reads the
 * Orthopyroxene end members with their category names and palette colours, and builds a JSON list
 * of three end-member ids. That list goes into the solid solution's single compositional range
 * definition. It then inserts one range row per species in PyroxeneSpecies, all sharing the end
 * members' average colour. SpeciesDefinition checks at construction that its vertex list survives
 * a JSON round trip, so a bad polygon throws as soon as the migration object is created.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using Rendario.Applications.SelveLix.Utils;
using FluentMigrator;
using Newtonsoft.Json;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    /// <summary>
    /// FluentMigrator applies migrations in ascending version order, and this version is lower than
    /// PyroxeneSolidSolutionPatch's, so on a fresh database this migration runs before the patch.
    /// </summary>
    [Migration( 202008211127L )]
    public class PyroxeneSolidSolution : MeltetraMigration
    {
        /// <summary>
        /// These category names must appear on the Orthopyroxene end members. The set check in
        /// DoesDatabaseContainExpectedPyroxeneSolidSolution compares them exactly, while
        /// GetJosnVertextStore matches them ignoring case.
        /// </summary>
        private const string Enstatite = "Enstatite";
        private const string Ferrosilite = "Ferrosilite";
        private const string Wollastonite = "Ca2Si2O6";
        private const string Orthopyroxene = "Orthopyroxene";

        public override void
            Up()
        {
            // All reads and writes happen inside this callback, using the connection and
            // transaction supplied by FluentMigrator.
            Execute.WithConnection( ( c, t ) =>
                                    {
                                        // ensure the orthopyroxene solid solution is correct
                                        if ( !DoesDatabaseContainExpectedPyroxeneSolidSolution( c, t ) )
                                        {
                                            // A database that fails any check is left unchanged
                                            // and no exception is raised, so the migration still
                                            // completes.
                                            return;
                                        }

                                        // writes the species ranges for the orthopyroxene
                                        WriteNewOrthoPyroxeneSpeciesRanges( c, t );
                                    } );
        }

        /// <summary>
        /// Runs four checks in order and returns false at the first one that fails. There must be
        /// no Clinopyroxene, exactly one Orthopyroxene, exactly one range row under its
        /// definitions, and end-member categories that are exactly the three constants.
        /// </summary>
        private bool DoesDatabaseContainExpectedPyroxeneSolidSolution( IDbConnection c,
                                                                       IDbTransaction t )
        {
            using( IDbCommand getPyroxeneSolidSolution = c.CreateCommand() )
            {
                getPyroxeneSolidSolution.Transaction = Transaction;
                // Any solid solution named Clinopyroxene makes the whole check fail, whatever the
                // rest of the data holds.
                getPyroxeneSolidSolution.CommandText = @"SELECT Count(ss.Id) From SolidSolution ss WHERE ss.Name = 'Clinopyroxene'";
                var resultCount = (long)getPyroxeneSolidSolution.ExecuteScalar();
                if ( resultCount != 0 )
                {
                    return false;
                }

                var q = @"SELECT COUNT(ss.Id) From SolidSolution ss WHERE ss.Name = 'Orthopyroxene'";
                getPyroxeneSolidSolution.Transaction = Transaction;
                getPyroxeneSolidSolution.CommandText = q;
                resultCount = (long)getPyroxeneSolidSolution.ExecuteScalar();
                // Zero or several solid solutions named Orthopyroxene both fail this check.
                if ( resultCount != 1 )
                {
                    return false;
                }

                // The joins produce one row per compositional range under an Orthopyroxene
                // definition, and they drop the row if the solid solution has no matching
                // category. Requiring a count of exactly 1 rejects a solution with no ranges and
                // one that already has two or more. The ORDER BY does not change the count.
                const string findNonRegularRanges =
                    @"SELECT Count(ss.Id) From SolidSolution ss
JOIN SolidSolutionCompositionalRangeDefinition sscrd on sscrd.SolidSolutionId = ss.Id
JOIN SolidSolutionCompositionalRange sscr on sscr.SolidSolutionCompositionalRangeDefinitionId = sscrd.Id
JOIN Category c on c.Id = ss.Category_Id
WHERE ss.Name = 'Orthopyroxene'
ORDER BY ss.Name";
                getPyroxeneSolidSolution.Transaction = Transaction;
                getPyroxeneSolidSolution.CommandText = findNonRegularRanges;
                resultCount = (long)getPyroxeneSolidSolution.ExecuteScalar();
                if ( resultCount != 1 )
                {
                    return false;
                }

                const string q1 =
                    @"SELECT cat.Name From SolidSolution ss
JOIN SolidSolutionMinerals ssm on ssm.SolidSolution_Id = ss.Id
JOIN MineralCategories mc on mc.Mineral_Id = ssm.Mineral_Id
JOIN Category cat on cat.Id = mc.Category_Id
WHERE ss.Name = 'Orthopyroxene'";
                getPyroxeneSolidSolution.Transaction = Transaction;
                getPyroxeneSolidSolution.CommandText = q1;
                // Each category name is removed once it is seen. A repeated name therefore fails
                // on its second row, just like an unknown name. For example, rows Enstatite,
                // Ferrosilite, Ferrosilite return false on the third row.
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

                // A name still left in the set means one of the three categories was never seen.
                if ( rangeNames.Any() )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Builds the vertex store and average colour from the end members, then finds the
        /// definition id. It overwrites the definition's VertexStore and inserts the seven species
        /// ranges. Each lookup that comes back empty stops the method before anything further is
        /// written.
        /// </summary>
        private void WriteNewOrthoPyroxeneSpeciesRanges( IDbConnection c,
                                                         IDbTransaction t )
        {
            var orthoPyroxene = GetOrthopyroxeneEndmembers( c, t );
            // Null means the end-member query returned no rows, or its rows disagreed on the solid
            // solution id or name.
            if ( orthoPyroxene == null )
            {
                return;
            }

            // get the enstatite, ferrosilite, and Ca - minvector ids
            var vertexStore = GetJosnVertextStore( orthoPyroxene );
            // Null means at least one of the three required categories is missing among the end
            // members.
            if ( vertexStore == null )
            {
                return;
            }

            // The average is computed once here, and this one colour is written on every range row
            // inserted below.
            var color = orthoPyroxene.SolidSolutionAverageColour;

            // get the orthopyroxene compositional range definition
            var definitionId = GetOrthopyroxeneSolidSolutionCompositionalRangeDefinitionId( c, t );
            // Guid.Empty is the not-found signal returned by
            // GetOrthopyroxeneSolidSolutionCompositionalRangeDefinitionId.
            if ( definitionId == Guid.Empty )
            {
                return;
            }

            // Update the definition's vertex store
            using( IDbCommand command = c.CreateCommand() )
            {
                command.Transaction = t;
                command.CommandText = @"UPDATE SolidSolutionCompositionalRangeDefinition SET VertexStore = @VertexStore WHERE Id=@Id";
                command.Parameters.Add( new SQLiteParameter( "@VertexStore", DbType.String )
                                        {
                                            Value = vertexStore
                                        } );
                command.Parameters.Add( new SQLiteParameter( "@Id", DbType.Guid )
                                        {
                                            Value = definitionId
                                        } );
                // The range rows are inserted only if exactly one definition row was updated.
                if ( command.ExecuteNonQuery() != 1 )
                {
                    return;
                }
            }

            // The placeholder for the definition id is named differently from its column. Only the
            // match between placeholder and parameter names matters.
            const string insertSolidSolutionCompositionalRange =
                @"INSERT INTO SolidSolutionCompositionalRange (Id, SolidSolutionCompositionalRangeDefinitionId, Name, Colour, RangeStore, EntireRangeFlag, Impossible)VALUES (@Id, @SolutionCompositionalRangeDefinitionId, @Name, @Colour, @RangeStore, @EntireRangeFlag, @Impossible)";

            // Rows are inserted in list order, one per species, and each range gets a fresh random
            // id.
            foreach( var species in PyroxeneSpecies )
            {
                var rangeId = Guid.NewGuid();

                var speciesName = species.Name;
                // The species name changes per row, but the colour does not. Every range is stored
                // with the hex form of the end members' average colour.
                var speciesColor = color.ToHexString();
                var jsonEncodedVertices = species.JsonEncodedVertices;
                // As constructed below, EntireRange is false for all seven species, and Impossible
                // is true only for INVALID.
                var entireRange = species.EntireRange;
                var impossible = species.Impossible;

                // Insert rows
                using( IDbCommand command = c.CreateCommand() )
                {
                    command.Transaction = t;
                    command.CommandText = insertSolidSolutionCompositionalRange;

                    command.Parameters.Add( new SQLiteParameter( "@Id", DbType.Guid )
                                            {
                                                Value = rangeId
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@SolutionCompositionalRangeDefinitionId", DbType.Guid )
                                            {
                                                Value = definitionId
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@Name", DbType.String )
                                            {
                                                Value = speciesName
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@Colour", DbType.String )
                                            {
                                                Value = speciesColor
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@RangeStore", DbType.String )
                                            {
                                                Value = jsonEncodedVertices
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@EntireRangeFlag", DbType.Boolean )
                                            {
                                                Value = entireRange
                                            } );
                    command.Parameters.Add( new SQLiteParameter( "@Impossible", DbType.Boolean )
                                            {
                                                Value = impossible
                                            } );
                    command.ExecuteNonQuery();
                }
            }
        }

        public override void
            Down()
        {
        }

        /// <summary>
        /// For each of the three category constants, takes the first end member whose name matches
        /// it ignoring case. It returns null if any is missing. Otherwise it serializes their ids
        /// in the fixed order Enstatite, Ferrosilite, Ca2Si2O6 using SerializerSettings.
        /// </summary>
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
        /// Returns the id of a definition attached to Orthopyroxene, or Guid.Empty when there is
        /// none. The query has no ORDER BY, so with several definitions, which one comes back
        /// depends on the database's row order.
        /// </summary>
        private static Guid GetOrthopyroxeneSolidSolutionCompositionalRangeDefinitionId( IDbConnection c,
                                                                                 IDbTransaction t )
        {
            // get the orthopyroxene compositional range definition
            const string q =
                @"SELECT sscrd.Id From SolidSolution ss
JOIN SolidSolutionCompositionalRangeDefinition sscrd on sscrd.SolidSolutionId = ss.Id
WHERE ss.Name = 'Orthopyroxene'";
            using( IDbCommand command = c.CreateCommand() )
            {
                command.Transaction = t;
                command.CommandText = q;

                // take the first definition found
                using( var r = command.ExecuteReader() )
                {
                    while( r.Read() )
                    {
                        // Only the first row is read; returning from inside the loop ends the
                        // reader early.
                        return r.GetGuid( 0 );
                    }
                }
            }

            return Guid.Empty;
        }

        /// <summary>
        /// Gathers the Orthopyroxene solid solution and one end member per query row into a
        /// SolidSolutionEntry. It returns null when no row comes back.
        /// </summary>
        private static SolidSolutionEntry GetOrthopyroxeneEndmembers( IDbConnection c,
                                                                     IDbTransaction t )
        {
            // get the orthopyroxene ss and endmembers
            const string q =
                @"SELECT ss.Id, ss.Name, ssm.Mineral_Id, c.Name,cpca.Color From SolidSolution ss
JOIN SolidSolutionMinerals ssm on ssm.SolidSolution_Id = ss.Id
JOIN MineralCategories mc on mc.Mineral_Id = ssm.Mineral_Id
JOIN Category c on c.Id = mc.Category_Id
JOIN ColorPaletteCategoryAssociation cpca on cpca.Category_Id = c.Id
WHERE ss.Name = 'Orthopyroxene'
ORDER BY ss.Name";

            SolidSolutionEntry pyroxene = null;
            using( IDbCommand command = c.CreateCommand() )
            {
                command.Transaction = t;
                command.CommandText = q;

                // make sure we get a single pyroxene
                using( var r = command.ExecuteReader() )
                {
                    while( r.Read() )
                    {
                        var id = r.GetGuid( 0 );
                        var name = r.GetString( 1 );
                        var mineralId = r.GetGuid( 2 );
                        var RName = r.GetString( 3 );
                        var rColor = r.GetString( 4 );

                        // The first row creates the entry. Every later row must carry the same
                        // solid solution id and name, or the whole result is discarded as null.
                        if ( pyroxene == null )
                        {
                            pyroxene = new SolidSolutionEntry
                                       {
                                           SolidSolutionId = id,
                                           SolidSolutionName = name
                                       };
                        }
                        else // check integrity of each data row
                        {
                            if ( pyroxene.SolidSolutionId != id )
                            {
                                return null;
                            }

                            if ( pyroxene.SolidSolutionName != name )
                            {
                                return null;
                            }
                        }

                        // The end member's Name holds the category name, not the mineral's name.
                        // This is what GetJosnVertextStore matches against the three constants.
                        var endMember = new MineralEndMember
                                        {
                                            Id = mineralId,
                                            Name = RName,
                                            Colour = rColor.FromHexString()
                                        };

                        pyroxene.EndMembers.Add( endMember );
                    }
                }
            }

            return pyroxene;
        }

        /// <summary>
        /// These settings are used only to serialize the end-member id list. JsonEncodedVertices
        /// serializes the polygon points with Newtonsoft defaults instead.
        /// </summary>
        internal static readonly JsonSerializerSettings SerializerSettings =
            new JsonSerializerSettings
            {
                TypeNameHandling = TypeNameHandling.Objects,
                Formatting = Formatting.Indented
            };

        /// <summary>
        /// Seven polygons, each validated by its constructor when this field is initialised.
        /// Neighbouring shapes share vertices: Enstatite and Ferrosilite meet along x=50 from y=0
        /// to y=10. Pigeonite's top edge (15,28)–(85,28) is Augite's bottom edge. INVALID's base
        /// (31,55)–(69,55) joins the top corners of Diopside and Hedenbergite.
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
                                           new Point( 25, 45 ),
                                           new Point( 75, 45 ),
                                           new Point( 85, 28 ),
                                           new Point( 15, 28 )
                                       } ),
                new SpeciesDefinition( "Pigeonite",
                                       new[]
                                       {
                                           new Point( 5, 10 ),
                                           new Point( 95, 10 ),
                                           new Point( 85, 28 ),
                                           new Point( 15, 28 )
                                       } ),
                new SpeciesDefinition( "Diopside",
                                       new[]
                                       {
                                           new Point( 25, 45 ),
                                           new Point( 50, 45 ),
                                           new Point( 50, 55 ),
                                           new Point( 31, 55 )
                                       } ),
                new SpeciesDefinition( "Hedenbergite",
                                       new[]
                                       {
                                           new Point( 50, 45 ),
                                           new Point( 75, 45 ),
                                           new Point( 69, 55 ),
                                           new Point( 50, 55 )
                                       } ),
                new SpeciesDefinition( "INVALID",
                                       new[]
                                       {
                                           new Point( 50, 87 ),
                                           new Point( 31, 55 ),
                                           new Point( 69, 55 )
                                       },
                                       impossible: true )
            };
    }

    /// <summary>
    /// One named polygon plus its Impossible and EntireRange flags. Its JSON form is what gets
    /// stored as a range's RangeStore.
    /// </summary>
    class SpeciesDefinition
    {
        public SpeciesDefinition( string name,
                                  IEnumerable<Point> points,
                                  bool impossible = false,
                                  bool entireRange = false )
        {
            Name = name;
            // Null points leave Vertices null, and JsonEncodedVertices then returns an empty
            // string.
            Vertices = points?.ToList();
            Impossible = impossible;
            EntireRange = entireRange;

            // check to make sure our vertice serialization is working
            var decodedVerts = JsonConvert.DeserializeObject<List<Point>>( JsonEncodedVertices );
            if ( Vertices == null && decodedVerts == null )
            {
                return;
            }

            if ( decodedVerts.Count != Vertices.Count )
            {
                throw new ArgumentException();
            }

            for ( var i = 0; i < decodedVerts.Count; i++ )
            {
                if ( decodedVerts[i] != Vertices[i] )
                {
                    throw new ArgumentException();
                }
            }
        }

        /// <summary>
        /// Diagnostic text only; it reuses the same JSON that is written to the database.
        /// </summary>
        public override string ToString() =>
            $"{Name}: {JsonEncodedVertices}, Impossible:{Impossible}, EntireRangeFlag:{EntireRange}";

        public string Name { get; }

        public List<Point> Vertices { get; }

        /// <summary>
        /// Recomputed on every access from Vertices, so each call serializes the list again.
        /// </summary>
        public string JsonEncodedVertices
        {
            get
            {
                if ( Vertices == null )
                {
                    return string.Empty;
                }

                return JsonConvert.SerializeObject( Vertices );
            }
        }
        
        public bool Impossible { get; }

        public bool EntireRange { get; }
    }

    /// <summary>
    /// An end member as read by GetOrthopyroxeneEndmembers: the mineral id, its category name, and
    /// the palette colour parsed from hex.
    /// </summary>
    class MineralEndMember
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public Color Colour { get; set; }
    }

    /// <summary>
    /// A solid solution with its end members. The list is created in the constructor and only ever
    /// added to.
    /// </summary>
    class SolidSolutionEntry
    {
        public SolidSolutionEntry()
        {
            EndMembers = new List<MineralEndMember>();
        }

        #region Properties

        public Guid SolidSolutionId { get; set; }
        public string SolidSolutionName { get; set; }
        public List<MineralEndMember> EndMembers { get; }
        
        /// <summary>
        /// Not cached; each access averages the current end members again.
        /// </summary>
        public Color SolidSolutionAverageColour => ComputeAverageColour();

        #endregion

        #region Methods

        /// <summary>
        /// Adds each channel divided by the end-member count, then rounds. For example, red values
        /// 255 and 0 give 127.5 + 0 = 127.5, which Math.Round's default to-even rule turns into
        /// 128. With no end members the loop never runs, so the result is black and no division by
        /// zero happens.
        /// </summary>
        private Color ComputeAverageColour()
        {
            double cumulativeRed = 0;
            double cumulativeGreen = 0;
            double cumulativeBlue = 0;

            foreach( var endMember in EndMembers )
            {
                cumulativeRed += endMember.Colour.R / (double)(EndMembers.Count);
                cumulativeGreen += endMember.Colour.G / (double)(EndMembers.Count);
                cumulativeBlue += endMember.Colour.B / (double)(EndMembers.Count);
            }

            // Each average of byte values lies between 0 and 255, so FromArgb accepts it. This
            // overload sets alpha to 255.
            return Color.FromArgb( (int)Math.Round( cumulativeRed ),
                                   (int)Math.Round( cumulativeGreen ),
                                   (int)Math.Round( cumulativeBlue ) );
        }

        #endregion
    }
}
