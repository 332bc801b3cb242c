/*
 * Adds mineral reference spectra from an embedded resource for every SEM model that has element
 * spectra of the detector model named in GetSemTypesForBruker6Detectors, but only for minerals
 * whose end-member name is already in the database. Up reads the SEM models once, then parses each
 * resource line into a Bruker7Mineral and looks up its mineral id by name. For each SEM model it
 * inserts a spectrum row, and if that row is then found by id, a set of spectrum property rows.
 * Unlike the element migration, the channel counts are stored exactly as decoded from base64,
 * without normalisation. A single Bruker7Mineral per line is reused, with SemType and
 * DetectorAngle overwritten before each insert.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Globalization;
using System.IO;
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
    /// Its version is higher than Bruker7ElementSpectra's, so FluentMigrator applies it after that
    /// migration's column drops, element inserts and LiveTime update.
    /// </summary>
    [Migration( 202404091056 )]
    public sealed class Bruker7MineralSpectra : Migration
    {
        /// <summary>
        /// Uses the same first ten fields as the element resource, followed by mineral name, title
        /// and total counts.
        /// </summary>
        private const int ExpectedColumnCountInsideEmbeddedresource = 13;

        /// <summary>
        /// Nothing in this class assigns it after initialisation, so the angle comparison never
        /// stops an insert.
        /// </summary>
        private bool _forceSpectraUpdateForNonMatchingDetectorAngle = true;

        /// <summary>
        /// One factory instance serves every spectrum insert of this migration and is handed the
        /// mineral NameGenerator.
        /// </summary>
        private readonly PredictableNonCollidingGuidFactory< Bruker7Mineral > _guidFactory = 
            new PredictableNonCollidingGuidFactory<Bruker7Mineral>(NameGenerator, GuidUtility.CreateMineralReferenceSpectraGuid);

        /// <summary>
        ///     The migration works like this:
        ///     1) Find the SEM types that have Bruker-6 (XFlash 6) element spectra.
        ///     2) An embedded resource contains the Bruker-7 mineral channel count data.
        ///     3) Write that data into the database for each of those SEM types, for minerals that exist in the database. 
        /// </summary>
        public override void Up()
        {
            Execute.WithConnection(( c, t ) =>
            {
                // The SEM list comes from the element table, so mineral spectra go to the SEM
                // models that have element spectra of that detector model.
                List<string> semTypesWithExistingBruker6Detectors = GetSemTypesForBruker6Detectors( c, t );

                // A resource name that does not match yields a null stream, and the StreamReader
                // constructor then throws.
                using (var reader = new StreamReader( Assembly.GetExecutingAssembly().GetManifestResourceStream( "Rendario.Applications.SelveLix.Database.Fluent3.Resources.2024-02-16_Apreo2_Bruker7_Minerals.csv" ) ))
                {
                    while (reader.ReadLine() is {} line)
                    {
                        // A malformed line throws and aborts the migration, while a well-formed
                        // line with an unknown mineral is only skipped.
                        var brukerMineral = CreateBrukerMineralFromEmbeddedResourceLine( line );

                        // only insert the mineral spectra if we can find a matching mineral in the database.
                        var foundMineral = FindAndAttachMineralId( c, t, brukerMineral );
                        if (foundMineral)
                        { InsertMineralSpectraForAllSupportedDetectors( c, t, brukerMineral, semTypesWithExistingBruker6Detectors ); }
                    }
                }
            } );
        }

        /// <summary>
        /// Matches the end-member name exactly and takes the first row returned; on no match it
        /// returns false and leaves Mineral_Id unchanged.
        /// </summary>
        private static bool FindAndAttachMineralId( IDbConnection c, IDbTransaction t, Bruker7Mineral brukerMineral )
        {
            //must match by end member mineral name
            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = @"
select MineralId,ms.EndMemberName from MineralEndMemberSummaryView ms
where ms.EndMemberName = @mineralName
limit 1";
                // The name is bound as a parameter, so any text in the resource's mineral field
                // reaches the query as a value.
                cmd.Parameters.Add( new SQLiteParameter( "@mineralName", DbType.String ) { Value = brukerMineral.MineralName } );
                using (var r = cmd.ExecuteReader())
                {
                    if (r.Read())
                    {
                        // Reads the first column, MineralId, as a Guid; the end-member name in the
                        // second column is not used.
                        var mineralId = r.GetGuid( 0 );
                        brukerMineral.Mineral_Id = mineralId;
                        return true;
                    }
                }
            }

            return false; // mineral could not be found, no primary key for the mineral. Don't instert this mineral.
        }

        private void InsertMineralSpectraForAllSupportedDetectors( 
            IDbConnection c, 
            IDbTransaction t, 
            Bruker7Mineral brukerMineral,
            IEnumerable< string > allSupportSemTypesForBruker6Detectors )
        {
            // Read from the CSV's SEM type before the loop overwrites SemType.
            var brukerDetectorAngle = EdsGeometry.GetXrayDetectorAngleBackup( brukerMineral.SemType );

            foreach (var bruker6Sem in allSupportSemTypesForBruker6Detectors)
            {
                var supportingSemDetectorAngle = EdsGeometry.GetXrayDetectorAngleBackup( bruker6Sem );
                // Compares doubles exactly; with the force flag true, every listed SEM model gets
                // a spectrum.
                if (supportingSemDetectorAngle == brukerDetectorAngle || _forceSpectraUpdateForNonMatchingDetectorAngle)
                {
                    brukerMineral.SemType = bruker6Sem;
                    // This angle is later stored as the "Detector angle" property, so each row
                    // records its target SEM's angle, not the angle of the CSV's SEM.
                    brukerMineral.DetectorAngle = supportingSemDetectorAngle;
                    InsertMineralIntoDatabase( c, t, brukerMineral );    
                }
            }
        }

        public override void Down()
        {
            // The migration cannot be rolled back, and the inserted spectra and properties stay in
            // place.
            throw new NotSupportedException();
        }

        private static Bruker7Mineral CreateBrukerMineralFromEmbeddedResourceLine( string line )
        {
            string[] elements = line.Split( ';' );

            // Any line that is empty or does not split into exactly thirteen fields throws
            // InvalidDataException and stops the whole migration.
            if (line.Length > 0 && elements.Length == ExpectedColumnCountInsideEmbeddedresource)
            {
                // The voltage is rounded to whole kV. ChannelCounts keeps the raw bytes from
                // base64, which are written unchanged. TotalCounts must be integer text, or
                // Convert.ToInt32 throws a FormatException.
                var e = new Bruker7Mineral
                {
                    SemType = elements[ 0 ],
                    XrayDetector = elements[ 1 ],
                    BeamVoltageKv = Math.Round( Convert.ToDouble( elements[ 2 ], CultureInfo.InvariantCulture ), 0 ),
                    EnergyPerChannelKv = Convert.ToDouble( elements[ 3 ], CultureInfo.InvariantCulture ),
                    ZeroPeakChannelOffset = Convert.ToInt32( elements[ 4 ] ),
                    ChannelCounts = Convert.FromBase64String( elements[ 5 ] ),
                    RealTime = Convert.ToDouble( elements[ 6 ], CultureInfo.InvariantCulture ),
                    LiveTime = Convert.ToDouble( elements[ 7 ], CultureInfo.InvariantCulture ),
                    ZeroPeakEnergyOffsetKv = Convert.ToDouble( elements[ 8 ], CultureInfo.InvariantCulture ),
                    MnFwhmKv = Convert.ToDouble( elements[ 9 ], CultureInfo.InvariantCulture ),
                    MineralName = elements[ 10 ],
                    Title = elements[ 11 ],
                    TotalCounts = Convert.ToInt32( elements[ 12 ] )
                };

                return e;
            }

            throw new InvalidDataException( "The mineral csv file doesn't contain the required fields for migration." );
        }

        private List< string > GetSemTypesForBruker6Detectors( IDbConnection c, IDbTransaction t )
        {
            // Same query as the element migration; an empty result means no mineral spectra are
            // inserted, but lines are still parsed and looked up.
            string selectSql = @"
SELECT Distinct(ers.SystemConfig_SEMModel) from ElementReferenceSpectra ers
where ers.SystemConfig_XRayDetectorModel = 'XFlash 6 Series'
order by ers.SystemConfig_SEMModel";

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

        /// <summary>
        /// The insert is done if this is a new mineral spectra, or if the spectrum supercedes the previously inserted spectrum.
        /// <para/>
        /// Supercedes in this context means the spectrum replaces an inferior/lower cost/EDS system spectrum.
        /// </summary>
        private void InsertMineralIntoDatabase( IDbConnection c, IDbTransaction t, Bruker7Mineral bruker7Mineral )
        {
            // The insert comes first, and the out flag reports whether a row with the generated id
            // exists afterwards.
            var mineralSpectrumId = InsertIntoMineralReferenceSpectraTable( c, t, bruker7Mineral, out var spectrumInserted );

            // Property rows need the spectrum row they refer to, so they are written only when
            // that row was found.
            if (spectrumInserted)
            { InsertIntoSpectrumPropertyTable( c, t, bruker7Mineral, mineralSpectrumId ); }
        }

        private Guid InsertIntoMineralReferenceSpectraTable( IDbConnection c, IDbTransaction t, Bruker7Mineral bruker7Mineral, out bool spectrumInserted )
        {
            spectrumInserted = false;
            // Built from the mineral's current SemType, so each target SEM gets a distinct id.
            var id = _guidFactory.GenerateGuidWithoutCollission(bruker7Mineral);

            using (var cmd = c.CreateCommand())
            {
                cmd.Transaction = t;
                cmd.CommandText = @"
INSERT INTO MineralReferenceSpectra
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
    Mineral_Id
)
VALUES (@id, @semModel, @c2, @c3, @c4, @c5, @c6, @c7, @c8, @c9, @c10, @c11)";

                cmd.Parameters.Add( new SQLiteParameter( "@id", DbType.Guid ) { Value = id } );
                cmd.Parameters.Add( new SQLiteParameter( "@semModel", DbType.String ) { Value = bruker7Mineral.SemType } );
                cmd.Parameters.Add( new SQLiteParameter( "@c2", DbType.String ) { Value = bruker7Mineral.XrayDetector } );
                cmd.Parameters.Add( new SQLiteParameter( "@c3", DbType.Decimal ) { Value = bruker7Mineral.BeamVoltageKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c4", DbType.Decimal ) { Value = bruker7Mineral.EnergyPerChannelKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c5", DbType.Int32 ) { Value = bruker7Mineral.ZeroPeakChannelOffset } );
                cmd.Parameters.Add( new SQLiteParameter( "@c6", DbType.Binary ) { Value = bruker7Mineral.ChannelCounts } );
                cmd.Parameters.Add( new SQLiteParameter( "@c7", DbType.Decimal ) { Value = bruker7Mineral.RealTime } );
                cmd.Parameters.Add( new SQLiteParameter( "@c8", DbType.Decimal ) { Value = bruker7Mineral.LiveTime } );
                cmd.Parameters.Add( new SQLiteParameter( "@c9", DbType.Decimal ) { Value = bruker7Mineral.ZeroPeakEnergyOffsetKv } );
                cmd.Parameters.Add( new SQLiteParameter( "@c10", DbType.Decimal ) { Value = bruker7Mineral.MnFwhmKv } );
                // Holds the id set by FindAndAttachMineralId, which Up calls before any insert for
                // this mineral.
                cmd.Parameters.Add( new SQLiteParameter( "@c11", DbType.Guid ) { Value = bruker7Mineral.Mineral_Id } );

                cmd.ExecuteNonQuery();

                // check if we actually just inserted it.
                var foundStr = DatabaseGuidFactory.AsHexSqlReady( id );
                // Reuses the command; the bound parameters stay attached but the count query uses
                // none, and the id is embedded as text produced by AsHexSqlReady.
                cmd.CommandText = $"SELECT COUNT(*) FROM MineralReferenceSpectra WHERE Id = {foundStr}";
                // SQLite returns COUNT as a 64-bit integer, hence the cast to long; only a count
                // of exactly one sets the flag.
                spectrumInserted = ( long )cmd.ExecuteScalar() == 1;
            }
            return id;
        }

        private static void InsertIntoSpectrumPropertyTable(IDbConnection c, IDbTransaction t, Bruker7Mineral bruker7Mineral, Guid mineralSpectrumId )
        {
            // Converted once and embedded as the Spectrum_Id in each of the ten property inserts
            // below.
            string spectrumGuidString = DatabaseGuidFactory.AsHexSqlReady( mineralSpectrumId );

            // Each property is matched to its descriptor by name. Acquisition date, source and
            // remarks are fixed values, and Certification is always false.
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.AcquisitionDate, DbType.String, "Acquisition date");
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.BeamCurrentNanoAmps, DbType.Decimal, "Beam current");
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.DeadTimePercent, DbType.Decimal, "Dead time" );
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.DetectorAngle, DbType.Decimal, "Detector angle" );
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.MnFwhmKv, DbType.Decimal, "Mn FWHM" );
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.Title, DbType.String, "Title" );
            // The integer total is sent as Decimal, so InsertSpectrumProperty places it in the
            // ValueDouble column.
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.TotalCounts, DbType.Decimal, "Total counts" );
            InsertSpectrumProperty( c, t, spectrumGuidString, false, DbType.Boolean, "Certification" );
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.Source, DbType.String, "Source" );
            InsertSpectrumProperty( c, t, spectrumGuidString, bruker7Mineral.Remarks, DbType.String, "Remarks" );
        }

        private static void InsertSpectrumProperty(
            IDbConnection connection, 
            IDbTransaction t, 
            string spectrumGuidString, 
            object value, 
            DbType valueType, 
            string descriptorName )
        {
            string columnName = null;

            // Maps the value type to the column that receives it; any other type throws
            // NotImplementedException before SQL runs, so passing DbType.Int32 would fail.
            switch (valueType)
            {
                case DbType.Decimal:
                    columnName = "ValueDouble";
                    break;
                case DbType.Boolean:
                    columnName = "ValueBoolean";
                    break;
                case DbType.String:
                    columnName = "ValueText";
                    break;
                default:
                    throw new NotImplementedException( $"Spectrum Property does not support type {valueType}" );
            }

            using (var cmd = connection.CreateCommand())
            {
                cmd.Transaction = t;

                // The column name can only be one of the three fixed names from the switch. INSERT
                // with SELECT adds one row per descriptor with this name; if none match, nothing
                // is inserted and no error is raised.
                cmd.CommandText=$@"INSERT INTO SpectrumProperty (Id, {columnName}, Spectrum_Id, PropertyDescriptor_Id)
                      SELECT {SQLiteHelper.GetNewGuid()}, @c1, {spectrumGuidString}, d.Id
                      FROM propertydescriptor d
                      WHERE name = @c2";

                // Binds the value with the caller's type, so a mismatched type and value reach
                // SQLite unchecked.
                cmd.Parameters.Add( new SQLiteParameter( "@c1", valueType ) { Value = value } );
                cmd.Parameters.Add( new SQLiteParameter( "@c2", DbType.String ) { Value = descriptorName } );
                cmd.ExecuteNonQuery();
            }
        }

        private static string NameGenerator( Bruker7Mineral mineral, string suffix )
        {
            string name;
            using (CultureScope.SetInvariantCulture())
            { name = $"Mineral-{mineral.MineralName.ToLower()}-{mineral.SemType}-{mineral.XrayDetector}-{Math.Round( mineral.BeamVoltageKv )}kv"; }
            return name;
        }

        private static double? GetStringAsNullableDouble( string s )
        {
            return string.IsNullOrEmpty( s ) ? null : ( double? )Convert.ToDouble( s, CultureInfo.InvariantCulture );
        }

        /// <summary>
        /// Holds one parsed resource line plus values attached later: the mineral id from the
        /// lookup and the detector angle from each target SEM.
        /// </summary>
        private class Bruker7Mineral
        {
            public string SemType { get; set; }
            public string XrayDetector { get; set; }
            public double BeamVoltageKv { get; set; }
            public double EnergyPerChannelKv { get; set; }
            public int ZeroPeakChannelOffset { get; set; }
            public byte[] ChannelCounts { get; set; }
            public double RealTime { get; set; }
            public double LiveTime { get; set; }
            public double ZeroPeakEnergyOffsetKv { get; set; }
            public double MnFwhmKv { get; set; }
            public string MineralName { get; set; }
            public Guid Mineral_Id { get; set; }
            /// <summary>
            /// Set per target SEM before each insert and written out as the "Detector angle"
            /// property.
            /// </summary>
            public double DetectorAngle { get; set; }

            /// <summary>
            /// All the default values for source, remarks, and title are derived from first and second party reports.
            /// The main factor that differentiates labs is their test mineral suppliers, and there is no recording of machine or lab specific info
            /// in the reports that created from these datatypes.
            /// </summary>
            public string Source => "Micro-Analysis Consultants Ltd. Quotation Q-6224948";

            public string Remarks => "1 Example Road, Sampletown; Exampleshire, EX1 2MP United Kingdom. Tel: +44(0)1000 000000  ";

            // The acquisition date is the same for all spectra in the re-written database.
            public DateTime AcquisitionDate => new DateTime( 2024, 2, 14, 12, 00, 0 );
            
            // Apreo 2 max
            public double BeamCurrentNanoAmps => 0.5;
            
            /// <summary>
            /// For example, real time 100 and live time 80 give 20; a real time of zero is not
            /// checked and yields NaN or infinity.
            /// </summary>
            public double DeadTimePercent => ( this.RealTime - this.LiveTime ) / this.RealTime * 100;

            /// <summary>
            /// Title is taken from the twelfth field and total counts from the thirteenth; both are
            /// stored only as spectrum properties.
            /// </summary>
            public string Title { get; set; }
            public int TotalCounts { get; set; }
        }
    }
}
