/*
 * Adds element reference spectra from an embedded resource to every SEM model that already has
 * element spectra of the detector model named in GetSemTypesForBruker6Detectors, after dropping
 * three placeholder columns from both reference spectra tables. Up queues the column drops, then a
 * connection callback, then a LiveTime update, and FluentMigrator runs them in that order. The
 * callback reads the SEM model list once and parses each semicolon-separated resource line into a
 * Bruker7Element. It scales that element's counts to a fixed total and inserts one row per SEM
 * model. A single Bruker7Element per line is reused for all of that line's inserts, with SemType
 * overwritten before each one.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using Rendario.Applications.SelveLix.BasicTypes.Hardware;
using Rendario.Applications.SelveLix.Database.Fluent.Migrations;
using FluentMigrator;
using Welteren.Utils.Common;
using Welteren.Utils.Common.Databases;
using Welteren.Utils.Common.Databases.Migrations;
using Welteren.Utils.Common.System;

namespace Rendario.Applications.SelveLix.Database.Fluent3.Migrations
{
    /// <summary>
    /// Its version is lower than Bruker7MineralSpectra's, so FluentMigrator applies it first, and
    /// the LiveTime update at the end of Up runs before that migration's mineral inserts.
    /// </summary>
    [Migration( 202404091054 )]
    public sealed class Bruker7ElementSpectra : Migration
    {
        /// <summary>
        /// Field order: SEM type, detector, beam voltage, energy per channel, zero-peak channel
        /// offset, base64 gzip counts, real time, live time, zero-peak energy offset, Mn FWHM,
        /// atomic number.
        /// </summary>
        private const int ExpectedColumnCountInsideEmbeddedresource = 11;

        /// <summary>
        /// Nothing in this class assigns it after initialisation, so the detector angle comparison
        /// never stops an insert.
        /// </summary>
        private bool _forceSpectraUpdateForNonMatchingDetectorAngle = true;

        /// <summary>
        /// One factory instance serves every insert of this migration and is handed NameGenerator
        /// as its naming function.
        /// </summary>
        private readonly PredictableNonCollidingGuidFactory< Bruker7Element > _guidFactory = 
            new PredictableNonCollidingGuidFactory<Bruker7Element>(NameGenerator, GuidUtility.CreateElementReferenceSpectraGuid);


        /// <summary>
        ///     The migration works like this:
        ///     1) Find the SEM types that have Bruker-6 (XFlash 6) element spectra.
        ///     2) An embedded resource contains the Bruker-7 channel count data.
        ///     3) Normalise, compress and write that data into the database for each of those SEM types. 
        /// </summary>
        public override void Up()
        {
            // The drops are queued ahead of the connection callback, so the inserts run against
            // the reduced tables, and their column lists name none of the dropped columns.
            RemoveUnusedColumnsFromElementAndMineralReferenceSpectraTables();

            Execute.WithConnection(( c, t ) =>
            {
                // Read once, before any insert, so the list does not change while lines are
                // processed; an empty list makes the migration insert no element rows without
                // failing.
                List<string> semTypesWithExistingBruker6Detectors = GetSemTypesForBruker6Detectors( c, t );

                // If the resource name does not match, GetManifestResourceStream returns null and
                // the StreamReader constructor throws, which aborts the migration.
                using (var reader = new StreamReader( Assembly.GetExecutingAssembly().GetManifestResourceStream( "Rendario.Applications.SelveLix.Database.Fluent3.Resources.2024-02-16_Apreo2_Bruker7_Elements.csv" ) ))
                {
                    // Loops until ReadLine returns null at end of stream; a blank line still
                    // enters the loop and makes the parser throw.
                    while (reader.ReadLine() is {} line)
                    {
                        var brukerElement = CreateBrukerElementFromEmbeddedResourceLine( line );
                        InsertElementSpectraForAllSupportedDetectors( c, t, brukerElement, semTypesWithExistingBruker6Detectors );
                    }
                }
            } );

            // Queued after the callback, so it runs once all element inserts are done, and it
            // touches only MineralReferenceSpectra rows whose detector model equals this literal.
            Execute.Sql( "UPDATE MineralReferenceSpectra SET LiveTime=null WHERE SystemConfig_XRayDetectorModel = 'XFlash 7 Series'" );
        }

        private void InsertElementSpectraForAllSupportedDetectors( 
            IDbConnection c, 
            IDbTransaction t, 
            Bruker7Element brukerElement,
            IEnumerable< string > allSupportSemTypesForBruker6Detectors )
        {
            // The angle must be read from the CSV's SEM type before the loop overwrites SemType;
            // inside the loop it would compare against the previous target SEM.
            var brukerAngle = EdsGeometry.GetXrayDetectorAngleBackup( brukerElement.SemType );

            foreach (var bruker6Sem in allSupportSemTypesForBruker6Detectors)
            {
                var supportingSemAngle = EdsGeometry.GetXrayDetectorAngleBackup( bruker6Sem );
                // Compares doubles exactly; because the force flag is true, every listed SEM type
                // receives a row whatever its angle.
                if (supportingSemAngle == brukerAngle || _forceSpectraUpdateForNonMatchingDetectorAngle)
                {
                    // Overwriting SemType changes the name given to the guid factory and the
                    // stored SEM model, so each target SEM gets its own row from the same parsed
                    // data.
                    brukerElement.SemType = bruker6Sem;
                    InsertElementIntoDatabase( c, t, brukerElement );    
                }
            }
        }

        private void RemoveUnusedColumnsFromElementAndMineralReferenceSpectraTables()
        {
            var sqls = new string[]
            {
                "ALTER TABLE ElementReferenceSpectra DROP COLUMN unused1;",
                "ALTER TABLE ElementReferenceSpectra DROP COLUMN unused2;",
                "ALTER TABLE ElementReferenceSpectra DROP COLUMN unused3;",
                "ALTER TABLE MineralReferenceSpectra DROP COLUMN unused1;",
                "ALTER TABLE MineralReferenceSpectra DROP COLUMN unused2;",
                "ALTER TABLE MineralReferenceSpectra DROP COLUMN unused3;",
            };

            foreach (var sql in sqls)
            { Execute.Sql( sql ); }
        }

        public override void Down()
        {
            // The migration cannot be rolled back; neither the dropped columns nor the state
            // before the inserts can be restored through Down.
            throw new NotSupportedException();
        }

        private static Bruker7Element CreateBrukerElementFromEmbeddedResourceLine( string line )
        {
            string[] elements = line.Split( ';' );


            // Any line that is empty or does not split into exactly eleven fields throws
            // InvalidDataException and aborts the whole migration; no line is skipped.
            if (line.Length > 0 && elements.Length == ExpectedColumnCountInsideEmbeddedresource)
            {
                // Decimals are parsed with the invariant culture, and the beam voltage is rounded
                // to whole kV, e.g. "14.96" becomes 15; the base64 counts pass through the gzip
                // setter and end up as an uncompressed long array.
                var e = new Bruker7Element
                {
                    SemType = elements[ 0 ],
                    XrayDetector = elements[ 1 ],
                    BeamVoltageKv = Math.Round( Convert.ToDouble( elements[ 2 ], CultureInfo.InvariantCulture ), 0 ),
                    EnergyPerChannelKv = Convert.ToDouble( elements[ 3 ], CultureInfo.InvariantCulture ),
                    ZeroPeakChannelOffset = Convert.ToInt32( elements[ 4 ] ),
                    ChannelCountsGzipCompressed = Convert.FromBase64String( elements[ 5 ] ),
                    RealTime = Convert.ToDouble( elements[ 6 ], CultureInfo.InvariantCulture ),
                    LiveTime = Convert.ToDouble( elements[ 7 ], CultureInfo.InvariantCulture ),
                    ZeroPeakEnergyOffsetKv = Convert.ToDouble( elements[ 8 ], CultureInfo.InvariantCulture ),
                    MnFwhmKv = Convert.ToDouble( elements[ 9 ], CultureInfo.InvariantCulture ),
                    AtomicNumber = Convert.ToInt32( elements[ 10 ] )
                };

                // Must come after the initializer, because normalisation needs the live time, real
                // time, zero-peak offset and decompressed counts to be set.
                e.NormaliseElementTotalCounts();
                return e;
            }

            throw new InvalidDataException( "The element csv file doesn't contain the required fields for migration." );
        }

        private List< string > GetSemTypesForBruker6Detectors( IDbConnection c, IDbTransaction t )
        {
            string selectSql = @"
SELECT Distinct(ers.SystemConfig_SEMModel) from ElementReferenceSpectra ers
where ers.SystemConfig_XRayDetectorModel = 'XFlash 6 Series'
order by ers.SystemConfig_SEMModel";

            // The capacity is only a starting size; the list grows past 16 models if needed.
            List< string > semModels = new List< string > (capacity: 16);

            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = selectSql;

                using (var r = cmd.ExecuteReader())
                {
                    while (r.Read())
                    { semModels.Add( r.GetString( 0 ) ); }
                }
            }

            return semModels;
        }

        private void InsertElementIntoDatabase( IDbConnection c, IDbTransaction t, Bruker7Element brukerElement )
        {
            // The guid factory receives the element with its current SemType, so each target SEM
            // gives a different name and id.
            var id = _guidFactory.GenerateGuidWithoutCollission(brukerElement);

            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = @"
INSERT INTO ElementReferenceSpectra
(
    Id, 
    SystemConfig_SEMModel, 
    SystemConfig_XRayDetectorModel, 
    SystemConfig_BeamVoltageKeV, 
    EnergyPerChannelKeV, 
    ZeroPeakChannelOffset, 
    ChannelCounts, 
    RealTime, 
    LiveTime, 
    ZeroPeakEnergyOffsetKeV,
    MnFWHMKv,
    AtomicNumber
)
VALUES (@id, @semModel, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11)";

                // Parameters follow the column order; reading ChannelCountsGzipCompressed here
                // re-zips the normalised counts, not the bytes from the resource.
                cmd.Parameters.Add( new SQLiteParameter( "@id", DbType.Guid ) { Value = id } );
                cmd.Parameters.Add( new SQLiteParameter( "@semModel", DbType.String ) { Value = brukerElement.SemType } );
                cmd.Parameters.Add( new SQLiteParameter( "@c2", DbType.String ) { Value = brukerElement.XrayDetector } );
                cmd.Parameters.Add( new SQLiteParameter( "@c3", DbType.Decimal ) { Value = brukerElement.BeamVoltageKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c4", DbType.Decimal ) { Value = brukerElement.EnergyPerChannelKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c5", DbType.Int32 ) { Value = brukerElement.ZeroPeakChannelOffset } );
                cmd.Parameters.Add( new SQLiteParameter( "@c6", DbType.Binary ) { Value = brukerElement.ChannelCountsGzipCompressed } );
                cmd.Parameters.Add( new SQLiteParameter( "@c7", DbType.Decimal ) { Value = brukerElement.RealTime } );
                cmd.Parameters.Add( new SQLiteParameter( "@c8", DbType.Decimal ) { Value = brukerElement.LiveTime } );
                cmd.Parameters.Add( new SQLiteParameter( "@c9", DbType.Decimal ) { Value = brukerElement.ZeroPeakEnergyOffsetKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c10", DbType.Decimal ) { Value = brukerElement.MnFwhmKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c11", DbType.Int32 ) { Value = brukerElement.AtomicNumber } );

                cmd.ExecuteNonQuery();
            }
        }

        private static string NameGenerator( Bruker7Element element, string suffix )
        {
            string name;
            // Keeps the number formatting fixed. For example, atomic number 26, SEM "S1", detector
            // "D1" and voltage 15 give "Element-26-S1-D1-15kv".
            using (CultureScope.SetInvariantCulture())
            { name = $"Element-{element.AtomicNumber}-{element.SemType}-{element.XrayDetector}-{Math.Round( element.BeamVoltageKv )}kv"; }
            return name;
        }

        /// <summary>
        /// Holds one parsed resource line. The counts are kept uncompressed so normalisation can
        /// edit them in place.
        /// </summary>
        private class Bruker7Element
        {
            public string SemType { get; set; }
            public string XrayDetector { get; set; }
            public double BeamVoltageKv { get; set; }
            public double EnergyPerChannelKv { get; set; }
            public int ZeroPeakChannelOffset { get; set; }
            /// <summary>
            /// Each read compresses the current counts again and returns null when none are set;
            /// each write decompresses into a fresh long array.
            /// </summary>
            public byte[] ChannelCountsGzipCompressed
            {
                get
                {
                    IReadOnlyList< long > counts = _channelCounts;
                    return counts == null ? null : GZip.Zip( counts );
                }
                set { _channelCounts = GZip.Unzip< IReadOnlyList< long > >( value ).ToArray(); }
            }

            private long[] _channelCounts;

            public double RealTime { get; set; }
            public double LiveTime { get; set; }
            public double ZeroPeakEnergyOffsetKv { get; set; }
            public double MnFwhmKv { get; set; }
            public int AtomicNumber { get; set; }

            /// <summary>
            /// The latest XFlash 6 detectors in some microscopes are the "best" currently on offer, being "Xflash 6 60mm2" detectors.
            /// So to make the two approximately equivalent, we need to do some throughput conversions here.
            /// This method gets called to ensure the element total is consistent.
            /// </summary>
            public void NormaliseElementTotalCounts( long desiredTotalCounts = 1_000_000 )
            {
                // Preconditions: the target total, live time and real time must be positive, and
                // the counts must be set; otherwise the method throws before anything is scaled.
                if (desiredTotalCounts <= 0)
                { throw new ArgumentOutOfRangeException( nameof( desiredTotalCounts ), $@"The desired counts must be positive and generally a very large number. You supplied {desiredTotalCounts}" ); }

                if (LiveTime <= 0)
                { throw new InvalidDataException( "This method should not be called until the live time is set" ); }

                if (RealTime <= 0)
                { throw new InvalidDataException( "This method should not be called until the real time is set" ); }

                // Truncated, so an offset of 50 gives a start of 60, and channels 0 to 59 are left
                // out of the total.
                var mainPeakChannelStart = ( int )( ZeroPeakChannelOffset * 1.2 );

                // If no counts were ever set, Skip throws on the null array before the zero check
                // is reached.
                var totalCounts = _channelCounts.Skip( mainPeakChannelStart ).Sum();
                if (totalCounts <= 0)
                { throw new InvalidDataException( "This method should not be called until the channel counts are set" ); }

                // For example, 250,000 counts from the start channel onward give a factor of
                // 1,000,000 / 250,000 = 4.
                var factor = desiredTotalCounts / ( double )totalCounts;

                // Every channel is scaled, including those below the start channel, and rounded to
                // the nearest whole count, so the sum from the start channel only approximates the
                // target.
                for (int i = 0; i < _channelCounts.Length; i++)
                { _channelCounts[ i ] = ( long )Math.Round( _channelCounts[ i ] * factor ); }

                // Scaling both times by the same factor keeps counts per second unchanged; with
                // factor 4, a live time of 30 becomes 120.
                LiveTime *= factor;
                RealTime *= factor;
            }
        }
    }
}
