/*
 * Read-only table of peak data: column names and rows of string fields, each copied at
 * construction so later changes to the input collections don't reach it.
 */
using System.Collections.Generic;

namespace MapsPlugin.XPS.Manager
{
    public class PeakTable
    {
        private List<PeakTableRow> rows = new List<PeakTableRow>();

        public PeakTable(IEnumerable<string> columnNames, IEnumerable<PeakTableRow> rows)
        {
            ColumnNames = new List<string>(columnNames);
            Rows = new List<PeakTableRow>(rows);
        }

        public IReadOnlyList<string> ColumnNames { get; }
        public IReadOnlyList<PeakTableRow> Rows { get; }
    }

    public class PeakTableRow
    {
        public PeakTableRow(List<string> fields)
        {
            // AsReadOnly wraps the copy, so Fields can't be changed through the list.
            Fields = new List<string>(fields).AsReadOnly();
        }

        public IReadOnlyList<string> Fields { get; }
    }
}
