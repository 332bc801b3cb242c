/*
 * Loads one measurement from the data-results subfolder of the given folder. It builds a BSE
 * texture dataset, an Unclassified dataset, and a dataset for each "Mineral ..." and "Element ..."
 * subfolder, all eagerly in the constructor. It then puts a readable label in front of every
 * dataset's Name. Last, it checks every other dataset against the BSE one with HasIdenticalSizeAs
 * and throws on the first mismatch. Any failure throws from the constructor, so no partly loaded
 * instance is ever returned. Because the check ties every dataset to BSE, the dataset-wide Width,
 * Height and MicronsPerPixel are read from Bse alone.
 */
namespace ClassifiedResult.MapsSource
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    using ClassifiedResult.Interface.DataSource;

    using Welteren.Utils.Common.Collections;
    using Welteren.Utils.Common.QSUtils;

    public class NanominDataset : IMineralogyDataSet
    {
        public NanominDataset(string folder)
        {
            var dataResultsFolder = Path.Combine(folder, "data-results");

            // A missing data-results folder fails here, before any dataset is built.
            if (!Directory.Exists(dataResultsFolder))
            {
                throw new DirectoryNotFoundException("Unable to find the folder " + dataResultsFolder);
            }

            this.Bse = new MapsDataset(Path.Combine(dataResultsFolder, "Texture BSE"));

            // mineral is the name of the mineral - e.g. 'Apatite'
            this.Minerals = LoadMapsDatasets(dataResultsFolder, "Mineral ");

            // element is the atomic number - e.g. 52
            this.Elements = ConvertElementNumberToAtomicNumber(LoadMapsDatasets(dataResultsFolder, "Element "));

            this.Unclassified = new MapsDataset(Path.Combine(dataResultsFolder, "Unclassified"));

            // Labels are applied before validation so that a bounds error names the dataset with
            // its label. Each call prepends a label to the current Name, so calling these a second
            // time would stack the labels.
            SetDatasetName(this.Bse, "BSE");
            SetDatasetName(this.Unclassified, "Unclassified");
            SetMineralNames(this.Minerals);
            SetElementNames(this.Elements);

            ValidateBoundsAndThrow(this.Bse, this.Minerals.Values.Concat(this.Elements.Values).Concat(new[] { this.Unclassified }));
        }

        /// <summary>
        /// Each atomic-number key becomes the element symbol that QSPeriodicTable returns, and that
        /// symbol is the dataset's label.
        /// </summary>
        private static void SetElementNames(IReadOnlyDictionary<int, IDataSet> elements)
        {
            elements.ForEach(
                e => SetDatasetName(e.Value, QSPeriodicTable.GetElement(e.Key).Symbol)
            );
        }

        private static void SetMineralNames(IReadOnlyDictionary<string, IDataSet> minerals)
        {
            minerals.ForEach(
                m => SetDatasetName(m.Value, m.Key)
            );
        }

        /// <summary>
        /// For example, a dataset named "X" under the mineral key "Apatite" becomes "Apatite: X".
        /// </summary>
        private static void SetDatasetName(IDataSet dataset, string humanReadablePrefix)
        {
            dataset.Name = (humanReadablePrefix + ": " + dataset.Name);
        }

        /// <summary>
        /// BSE is the reference. Null entries are skipped rather than failing, and only the first
        /// dataset that differs is reported.
        /// </summary>
        private static void ValidateBoundsAndThrow(IDataSet referenceDataset, IEnumerable<IDataSet> datasets)
        {
            foreach (var tileset in datasets)
            {
                if (tileset == null)
                {
                    continue;
                }

                if (!referenceDataset.HasIdenticalSizeAs(tileset))
                {
                    throw new InvalidDataException("The datasets have different bounds. Unable to continue (failed on " + tileset.Name);
                }
            }
        }

        /// <summary>
        /// Turns the text left after "Element " into an int key, so "Element 52" gives 52. Text
        /// that is not numeric throws FormatException, as does a value outside 0..92. Two folders
        /// that parse to the same number, such as "52" and "052", make ToDictionary throw.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyDictionary<int, IDataSet> ConvertElementNumberToAtomicNumber(System.Collections.ObjectModel.ReadOnlyDictionary<string, IDataSet> elementDataSets)
        {
            return new System.Collections.ObjectModel.ReadOnlyDictionary<int, IDataSet>(
                elementDataSets.ToDictionary(
                    f =>
                        {
                            if (!int.TryParse(f.Key, out var result))
                            {
                                throw new System.FormatException($"Unable to extract the atomic number from the folder {f}");
                            }

                            if (result < 0 || result > 92)
                            {
                                throw new System.FormatException($"Invalid atomic number found - should be in the range 1-92 but actually found {result}");
                            }

                            return result;
                        },
                    f => f.Value));
        }

        /// <summary>
        /// Lists the direct subfolders of folder and keeps those whose name starts with the prefix,
        /// compared case-insensitively. The key is the rest of the name, so "Mineral Apatite"
        /// becomes "Apatite". Each value is a MapsDataset opened on that subfolder.
        /// </summary>
        private static System.Collections.ObjectModel.ReadOnlyDictionary<string, IDataSet> LoadMapsDatasets(string folder, string tilesetFolderPrefix)
        {
            return new System.Collections.ObjectModel.ReadOnlyDictionary<string, IDataSet>(
                Directory.EnumerateDirectories(folder)
                    .Select(Path.GetFileName)
                    .ToList()
                    .Where(f => f.StartsWith(tilesetFolderPrefix, System.StringComparison.InvariantCultureIgnoreCase))
                    .ToList()
                    .ToDictionary(
                        mineralFolderName => mineralFolderName.Substring(tilesetFolderPrefix.Length),
                        mineralFolderName => (IDataSet)(new MapsDataset(Path.Combine(folder, mineralFolderName)))));
        }

        /// <summary>
        /// These three values are safe to take from Bse alone because the constructor has already
        /// rejected any dataset that differs from it.
        /// </summary>
        public long Width => this.Bse.Width;

        public long Height => this.Bse.Height;

        public double MicronsPerPixel => this.Bse.MicronsPerPixel;

        public IDataSet Bse { get; }

        public IReadOnlyDictionary<string, IDataSet> Minerals { get; }

        public IReadOnlyDictionary<int, IDataSet> Elements { get; }

        public IDataSet Unclassified { get; }
    }
}
