/*
 * Parses a comma-separated file into a PeakTable. The first non-blank line gives the column
 * headers, and each later non-blank line becomes a PeakTableRow that must have exactly as many
 * fields. Any failure, from an unreadable file to one short row, is logged and yields null instead
 * of a partial table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MapsPlugin.XPS.Manager
{
    public static class PeakTableReader
    {
        public static PeakTable Read(string csvFilePath)
        {
            try
            {
                List<string> headers = null;
                List<PeakTableRow> rows = new List<PeakTableRow>();

                foreach (string line in File.ReadAllLines(csvFilePath).ToList())
                {
                    // Fields are split on every comma with no quoting, so a value that contains a
                    // comma adds a field and trips the count check below. Spaces around each field
                    // are trimmed.
                    var fields = line.Split(',').Select(f => f.Trim()).ToList();

                    // String.Split always returns at least one element, so a blank line yields one
                    // empty field; such lines are skipped here.
                    if (string.IsNullOrWhiteSpace(line))
                        continue;

                    if (headers == null)
                    {
                        headers = fields;
                    }
                    else
                    {
                        // Example: headers "A, B, C" give 3 fields, so the row "1,2" has 2 and
                        // throws, and the catch turns the whole read into null.
                        if (fields.Count != headers.Count)
                            throw new Exception(string.Format("Incorrect number of fields. Expected {0} but has {1}", headers.Count, fields.Count));

                        rows.Add(new PeakTableRow(fields));
                    }
                }

                // An empty or all-blank file reaches this point with headers still null and no
                // rows.
                return new PeakTable(headers, rows);
            }
            catch (Exception ex)
            {
                Log.Error("Cannot read lines from csv file " + csvFilePath, ex);
                return null;
            }
        }
    }
}
