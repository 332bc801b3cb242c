using ClassifiedResult.Interface.DataSource;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

namespace ClassifiedResult.MapsSource
{
    public class MapsDataset : IDataSet
    {
        protected int _numTileRows;
        protected int _numTileColumns;
        protected readonly string _pyramidBase;

        protected readonly string _highestResolutionBase;
        internal class PyramidSearchPath
        {
            public string[] PathsToAppend { get; set; }
        }

        /// <summary>
        /// Candidate layouts are tried in this order and the first one holding an "l_" folder wins,
        /// so a deeper "image_pyramid/0/data" layout is preferred over a bare "data" folder.
        /// </summary>
        private static readonly PyramidSearchPath[] MapsSearchPaths = new[]
        {
            //a maps data folder may contain a pyramid.xml file. If it isn't
            //there, we can't get pixel size data and we won't load the dataset
            new PyramidSearchPath()
            {
                PathsToAppend = new string[] { "image_pyramid", "0", "data" }
            },
            new PyramidSearchPath()
            {
                PathsToAppend = new string[] { "0", "data" }
            },
            new PyramidSearchPath()
            {
                PathsToAppend = new string[] { "data" }
            }
        };


        /// <summary>
        /// Throws ArgumentException when no pyramid layout is found and FileNotFoundException when
        /// pyramid.xml is missing, so a constructed dataset always has its size and tile grid
        /// loaded.
        /// </summary>
        public MapsDataset(string folder)
        {
            Width = Height = 0;
            MicronsPerPixel = Double.NaN;
            TileProvider = null;
            Name = folder;

            //find the base folders
            var basePaths = FindPyramidBase(folder);
            _pyramidBase = basePaths.PyramidBase;
            _highestResolutionBase = basePaths.HighestResolutionBase;

            //fail if we can't find them
            if (!Directory.Exists(_highestResolutionBase))
            {
                throw new ArgumentException("Unable to find pyramid folders within folder " + folder);
            }

            
            //if they're there, get the overall width and height, plus the microns-to-pixel distance
            var dataSetInfo = ComputeDataSize(_pyramidBase);

            Width = dataSetInfo.Width;
            Height = dataSetInfo.Height;
            MicronsPerPixel = dataSetInfo.PixelSize;

            // This must run before the tile provider is built, because the provider is sized from
            // the row and column counts set here.
            FindNumberOfTiles(_highestResolutionBase);

            //initialize tiles and tile dictionary
            TileProvider = new MapsTileProvider(_highestResolutionBase, dataSetInfo.TileWidth, dataSetInfo.TileHeight, MicronsPerPixel,
                _numTileRows, _numTileColumns);
        }

        /// <summary>
        /// Returns the first search path whose folder exists and contains at least one "l_"
        /// subfolder; otherwise throws.
        /// </summary>
        private PyramidInfo FindPyramidBase(string folder)
        {
            
            foreach (var path in MapsSearchPaths)
            {
                // Builds folder plus each appended segment, e.g. folder/image_pyramid/0/data for
                // the first entry.
                var imagePyramidBase =  Path.Combine(new[] { folder }.Concat(path.PathsToAppend).ToArray());
                var highestResBase = GetHighestResolutionBaseFolder(imagePyramidBase);
                if (highestResBase != null) return new PyramidInfo()
                {
                    PyramidBase = imagePyramidBase,
                    HighestResolutionBase = highestResBase,
                };
            }

            throw new ArgumentException("Unable to find Maps pyramid base");
        }

        /// <summary>
        /// Columns are counted as "c_" folders, and rows are one more than the largest "tile_N"
        /// number in any column, so a gap in the numbering still counts as a row.
        /// </summary>
        private void FindNumberOfTiles(string highestResolutionHdviewFolder)
        {
            //the maps dataset has columns named "c_0", containing rows
            //within the folder, there are tile files indexed by row (e.g., "tile_1" for row 1)
            _numTileColumns = Directory.EnumerateDirectories(highestResolutionHdviewFolder)
                .Where(directoryName => Path.GetFileName(directoryName).StartsWith("c_")).ToList().Count;

            var cs = Directory.EnumerateDirectories(highestResolutionHdviewFolder).Where(
                directoryName => Path.GetFileName(directoryName).StartsWith("c_")).ToList();

            // ".cache" files are skipped so that a file named tile_3.cache adds no row; the text
            // after the first underscore must parse as an int or int.Parse throws.
            var rs = cs.SelectMany(Directory.EnumerateFiles).Where(f => Path.GetExtension(f) != ".cache")
                .Select(Path.GetFileNameWithoutExtension).Where(fn => fn.StartsWith("tile_")).Select(filename =>
                    filename.Substring(filename.IndexOf("_", StringComparison.Ordinal) + 1)).ToList();

            // Max throws InvalidOperationException when no tile files are found. For example,
            // tile_0 to tile_7 gives 8 rows.
            _numTileRows = rs.Select(int.Parse).Max() + 1;
        }


        /// <summary>
        /// Returns null when the pyramid base is missing or has no "l_" folder. The names are
        /// sorted by length and then as strings, so "l_10" sorts above "l_9".
        /// </summary>
        private static string GetHighestResolutionBaseFolder(string pyramidBase)
        {
            if (!Directory.Exists(pyramidBase))
                return null;

            return Directory.EnumerateDirectories(pyramidBase)
                .Where(directoryName => Path.GetFileName(directoryName).StartsWith("l_")).OrderByDescending(s => Path.GetFileName(s).Length).ThenByDescending(s => s).FirstOrDefault();
        }

        /// <summary>
        /// The -1 and NaN defaults stay in place when pyramid.xml lacks the matching element.
        /// </summary>
        private class DataInfo
        {
            public long Width = -1;
            public long Height = -1;
            public int TileWidth = -1;
            public int TileHeight = -1;
            public double PixelSize = Double.NaN;
        }

        private struct PyramidInfo
        {
            public string PyramidBase;
            public string HighestResolutionBase;

        }

        /// <summary>
        /// Reads width, height and tile size from the "imageset" attributes and the pixel size from
        /// the text inside "pixelsize"; a missing imageset attribute throws
        /// InvalidOperationException.
        /// </summary>
        private static DataInfo ComputeDataSize(string pyramidBase)
        {
            var dataInfo = new DataInfo();
            var dataSetConfigFile = Path.Combine(pyramidBase, "pyramid.xml");
            if (!File.Exists(dataSetConfigFile)) throw new FileNotFoundException("Unable to find " + dataSetConfigFile);

            using (var sr = new StreamReader(dataSetConfigFile))
            {
                using (var xr = XmlReader.Create(sr))
                {
                    while (xr.Read())
                    {
                        if (!xr.IsStartElement()) continue;
                        switch (xr.Name)
                        {
                            case "imageset":
                                dataInfo.Width = long.Parse(xr["width"] ?? throw new InvalidOperationException());
                                dataInfo.Height = long.Parse(xr["height"] ?? throw new InvalidOperationException());
                                dataInfo.TileWidth = int.Parse(xr["tileWidth"] ?? throw new InvalidOperationException());
                                dataInfo.TileHeight = int.Parse(xr["tileHeight"] ?? throw new InvalidOperationException());

                                break;
                            case "pixelsize":
                                // Several Reads step past the start element onto the text node, so
                                // the exact number of Reads depends on whitespace inside the
                                // element.
                                if (xr.Read())
                                {
                                    xr.Read(); //this is backwards because xr.Read() reads the text element and puts us on the "end element" node; we can't get the "text" unless we're on the "text" element.
                                    xr.Read();
                                    // The invariant culture keeps a value like "0.25" parsing the
                                    // same on machines whose locale uses a comma decimal
                                    // separator.
                                    dataInfo.PixelSize = double.Parse(xr.Value, CultureInfo.InvariantCulture);
                                }
                                break;
                        }
                    }
                    xr.Close();
                }
                sr.Close();
            }
            return dataInfo;
        }

        public long Width { get; protected set; }
        public long Height { get; protected set; }
        public double MicronsPerPixel { get; }
        /// <summary>
        /// A tile is a part of the dataset.
        /// </summary>
        public ITileProvider TileProvider { get; protected set; }

        public string Name { get; set; }
    }
}
