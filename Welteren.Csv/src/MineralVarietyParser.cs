/*
 * Reads mineral varieties from CSV into a list with one DTO per data row. ParseFromStream maps
 * trimmed lowercase header text to the original headers, so named lookups ignore case and padding.
 * The reader and that map are instance fields that every per-row helper uses, so the helpers work
 * only inside ParseFromStream's read loop. A value that fails to convert becomes an exception
 * naming the target type and its cell.
 */
using CsvHelper;
using CsvHelper.Configuration;
using Welteren.Utils.Common.QSUtils;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Media;

namespace Welteren.Csv
{
    public class MineralVarietyParser
    {
        private CsvReader _csvReader;
        private Dictionary<string, string> _headerMap;

        public List<MineralVarietyDto> ParseFromStream(Stream stream)
        {
            var result = new List<MineralVarietyDto>();
            var configuration = new Configuration
            {
                CultureInfo = CultureInfo.InvariantCulture,
                TrimOptions = TrimOptions.Trim
            };

            using (StreamReader streamReader = new StreamReader(stream))
            using (_csvReader = new CsvReader(streamReader, configuration))
            {
                // Turns off CsvHelper's header validation, because columns are located by hand
                // through the normalized map.
                _csvReader.Configuration.HeaderValidated = null;

                _csvReader.Read();
                _csvReader.ReadHeader();

                string[] originalHeaders = _csvReader.Context.HeaderRecord;
                string[] normalizedHeaders = originalHeaders.Select(header => header.Trim().ToLower()).ToArray();

                // ToDictionary throws if two headers normalize to the same key, for example "Red"
                // and " red".
                _headerMap = normalizedHeaders.Select((normalizedHeader, index) => new { normalizedHeader, originalHeader = originalHeaders[index] })
                                              .ToDictionary(x => x.normalizedHeader, x => x.originalHeader);

                while (_csvReader.Read())
                {
                    MineralVarietyDto parsedMineralVariety = ParseMineralVariety();
                    result.Add(parsedMineralVariety);
                }
            }

            return result;
        }

        private MineralVarietyDto ParseMineralVariety()
        {
            MineralVarietyDto mineralVariety = new MineralVarietyDto()
            {
                ClassName = Parse<string>("class"),
                GroupName = Parse<string>("group"),
                MineralName = Parse<string>("mineral"),
                VarietyName = Parse<string>("variety"),
                IsTraceMineral = Parse<bool>("trace mineral"),
                DensityProperty = Parse<double>("density"),
                HardnessProperty = Parse<double>("hardness"),
                Color = ParseColor(),
                Chemistry = ParseChemistry()
            };

            return mineralVariety;
        }

        private Color ParseColor()
        {
            // Each channel must fit in a byte, so a cell holding 256 or -1 fails conversion and
            // reports its cell.
            byte r = Parse<byte>("red");
            byte g = Parse<byte>("green");
            byte b = Parse<byte>("blue");

            return Color.FromRgb(r, g, b);
        }

        private List<(int, float)> ParseChemistry()
        {
            var chemistry = new List<(int, float)>();

            for (int i = 0; i < _csvReader.Context.HeaderRecord.Length; i++)
            {
                // Every header is tried as an element name, and columns where the lookup yields
                // null are not chemistry columns.
                QSElement element = QSPeriodicTable.GetElement(_csvReader.Context.HeaderRecord[i].Trim().ToLower());

                // Empty cells are skipped, so only elements present in this row are added.
                if ((element != null) && (!string.IsNullOrEmpty(Parse<string>(i))))
                {
                    // Stores the fraction rather than the percentage, so a cell of 25 becomes
                    // 0.25.
                    float compoundPercentage = Parse<float>(i) / 100;
                    chemistry.Add((element.AtomicNumber, compoundPercentage));
                }
            }

            return chemistry;
        }

        private T Parse<T>(string header)
        {
            // An unknown name throws KeyNotFoundException here, outside the conversion catch
            // below.
            int columnIndex = _csvReader.GetFieldIndex(_headerMap[header]);
            return Parse<T>(columnIndex);
        }

        private T Parse<T>(int index)
        {
            try
            {
                return _csvReader.GetField<T>(index);
            }
            catch
            {
                // The row is reduced by one because IndexesToCellName adds one back.
                ThrowParsingFailure(index, _csvReader.Context.Row - 1, typeof(T).Name);
                // This line is only needed for definite return, since ThrowParsingFailure always
                // throws first.
                throw;
            }
        }

        public static void ThrowParsingFailure(int column, int row, string type)
        {
            // Column 1, row 2 with type Double gives "Failed to parse Double at cell B3."
            throw new Exception($"Failed to parse {type} at cell {ExcelHelpers.IndexesToCellName(column, row)}.");
        }
    }

    public struct MineralVarietyDto
    {
        public string ClassName;
        public string GroupName;
        public string MineralName;
        public string VarietyName;
        public bool IsTraceMineral;
        public Color Color;
        public double DensityProperty;
        public double HardnessProperty;
        public List<(int atomicNumber, float compoundPercentage)> Chemistry;
    }
}
