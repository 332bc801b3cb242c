/*
 * Reads a measurement setup CSV into MeasurementSetupCsv records, parsing with the invariant
 * culture so decimals use a dot. Any row with an empty Template field rejects the whole file. A
 * value that fails type conversion becomes a CsvParseException that names the column and the
 * expected type.
 */
using CsvHelper;
using CsvHelper.TypeConversion;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Maps.Mineralogy.Plugin.Common;
using Maps.Mineralogy.Plugin.Common.Exceptions;
using Maps.Mineralogy.Plugin.Services.Interfaces;


namespace Maps.Mineralogy.Plugin.Services
{
	public class MeasurementSetupCsvParser : IMeasurementSetupCsvParser
	{
		public List<MeasurementSetupCsv> Open(string path)
		{
			try
			{
				using (var textReader = new StreamReader(path))
				using (var csvReader = new CsvReader(textReader, CultureInfo.InvariantCulture, false))
				{
					// ToArray reads every record while the reader is still open, because
					// GetRecords on its own is lazy.
					var returnList = csvReader.GetRecords<MeasurementSetupCsv>().ToArray();

					var hasTemplateError = returnList.Any((r) => { return r.Template == ""; });

					if (hasTemplateError)
						throw new ApplicationException("Empty Template field");

					return returnList.ToList();
				}
			}

			catch (TypeConverterException ex)
			{
				string columnName = ex.MemberMapData.Member.Name;
				string expectedType = ex.MemberMapData.Type.Name;
				string invalidValue = ex.Text;

				if (expectedType == "Double")
				{
					expectedType = "numerical";
				}

				// For the value abc in a Double column, the message ends with "It must be a
				// numerical value."
				throw new CsvParseException("'" + invalidValue + "' is an invalid value for " + columnName + ". It must be a " + expectedType + " value.");
			}
		}
	}
}
