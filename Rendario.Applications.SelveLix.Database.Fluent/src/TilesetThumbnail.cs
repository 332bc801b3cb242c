/*
 * Creates the TilesetMetadata table and fills it with one row per existing tileset, each holding
 * the same thumbnail taken from the measurement folder next to the database file. Up first defines
 * the table. Then, using the migration's connection and transaction, GetTileImageForMeasurement
 * picks a classified tile image or else a BSE tile image, ImageToByte converts it to bytes, and a
 * single INSERT ... SELECT copies those bytes to every tileset. When the database is in memory or
 * no image loads, the EmptyImage sentinel is used and ImageToByte returns null for it. Down
 * throws.
 */
using FluentMigrator;
using FluentMigrator.Builders.Create.Table;
using Newtonsoft.Json;
using Welteren.Utils.Common.Databases;
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Rendario.Applications.SelveLix.Database.Fluent.Migrations
{
    [Migration(201912170900)]
    public class TilesetThumbnail : MeltetraMigration
    {
        /// <summary>
        /// This shared one-pixel bitmap is a sentinel meaning that no image was found. ImageToByte
        /// recognises it by reference, so a genuine 1×1 image is still encoded.
        /// </summary>
        private static readonly Bitmap EmptyImage = new Bitmap(1, 1);
        private static readonly JsonSerializerSettings SerializerSettings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            Formatting = Formatting.Indented
        };

        /// <summary>
        /// This value is compared against the database filename; an in-memory database has no
        /// folder to search for images.
        /// </summary>
        private const string InMemoryDatabasePath = ":memory:";

        private static Image cropImage(Image img, Size cropArea)
        {
            Bitmap bmpImage = new Bitmap(img);
            return bmpImage.Clone(new Rectangle(new Point(0, 0), cropArea), bmpImage.PixelFormat);
        }

        public override void Up()
        {
            var create = (ICreateTableWithColumnSyntax)MeltetraCreate.MeltetraTable("TilesetMetadata");

            create.WithColumn("Id").AsGuid().PrimaryKey();
            create.WithColumn("Thumbnail").AsBinary().Nullable();

            Execute.WithConnection((c, t) =>
            {
                // Each row in Tilesets receives the same @thumbnailData value, so one image serves
                // the whole database.
                var sql = "INSERT INTO TilesetMetadata(Id, Thumbnail) SELECT Id, @thumbnailData FROM Tilesets";

                using (Bitmap image = GetTileImageForMeasurement(c))
                {
                    using (var command = c.CreateCommand())
                    {
                        var data = ImageToByte(image);

                        command.Transaction = t;
                        command.CommandText = sql;
                        command.Parameters.Add(new SQLiteParameter("@thumbnailData", DbType.Binary) { Value = data });
                        command.ExecuteNonQuery();
                    }
                }
            });
        }

        /// <summary>
        /// Returns null for the EmptyImage sentinel and serialises any other image to bytes with
        /// System.Drawing's ImageConverter.
        /// </summary>
        public static byte[] ImageToByte(Image img)
        {
            if (img == EmptyImage)
                return null;

            ImageConverter converter = new ImageConverter();

            return (byte[])converter.ConvertTo(img, typeof(byte[]));
        }

        /// <summary>
        /// Tries three locations in order: the first subdirectory whose path contains 'BseImage-',
        /// then the folder named in BsePath.txt, then data-results\Texture BSE. Only the last check
        /// confirms that its folder exists, and the caller checks whether the file exists. A null
        /// or empty baseFolder gives null.
        /// </summary>
        private string FindBseTileImage(string baseFolder)
        {
            if (string.IsNullOrEmpty(baseFolder))
                return null;

            var bseFolder = Directory.EnumerateDirectories(baseFolder).Where(fn => fn.Contains("BseImage-")).FirstOrDefault();

            if (bseFolder != null)
            {
                return Path.Combine(bseFolder, "0\\data\\l_0\\c_0\\tile_0.tif");
            }

            // Fallback: BsePath.txt holds a folder name relative to the measurement folder. Its
            // text is trimmed of surrounding whitespace before use.
            var bseFolderFile = Path.Combine(baseFolder, "BsePath.txt");

            if (File.Exists(bseFolderFile))
            {
                var bseFolderName = File.ReadAllText(bseFolderFile).Trim();

                return Path.Combine(Path.Combine(baseFolder, bseFolderName), "data\\l_0\\c_0\\tile_0.tif");
            }

            var texturePath = Path.Combine(baseFolder, "data-results\\Texture BSE\\data\\l_0\\c_0");

            if (Directory.Exists(texturePath))
                return Path.Combine(texturePath, "tile_0.tif");

            return null;
        }

        /// <summary>
        /// Returns the merged-results tile path only when its folder exists; the caller checks
        /// whether tile_0.tif itself exists.
        /// </summary>
        private string FindClassifiedTileImage(string baseFolder)
        {
            var classifiedTileFolderPath = Path.Combine(baseFolder, "data-results\\Merged Results\\data\\l_0\\c_0");

            if (Directory.Exists(classifiedTileFolderPath))
                return Path.Combine(classifiedTileFolderPath, "tile_0.tif");

            return null;
        }

        /// <summary>
        /// Looks for images in the directory that holds the database file. The classified tile is
        /// used before the BSE tile when both exist. An exception thrown while loading or casting
        /// to Bitmap is swallowed, and that case ends in EmptyImage.
        /// </summary>
        private Bitmap GetTileImageForMeasurement(IDbConnection connection)
        {
            var dbFilename = connection.GetMineralDatabaseFilenameFromDbConnection();

            if (dbFilename == InMemoryDatabasePath)
                return EmptyImage;

            var baseLocation = Path.GetDirectoryName(dbFilename);

            var bseImage = FindBseTileImage(baseLocation);
            var clsImage = FindClassifiedTileImage(baseLocation);

            try
            {
                if (clsImage != null && File.Exists(clsImage))
                    return (Bitmap)Image.FromFile(clsImage);

                if (bseImage != null && File.Exists(bseImage))
                    return (Bitmap)Image.FromFile(bseImage);
            }
            catch
            {
                // Optionals may not be available.
            }

            return EmptyImage;
        }

        public override void Down()
        {
            throw new NotSupportedException();
        }
    }
}
