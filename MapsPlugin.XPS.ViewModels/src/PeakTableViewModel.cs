/*
 * Converts a PeakTable into a DataTable of string columns for display; a null peak table leaves
 * DataTable null. OnDispose disposes each column and then the table.
 */
using System.Data;
using Maps.Plugins.ViewModels;
using MapsPlugin.XPS.Manager;

namespace MapsPlugin.XPS.ViewModels
{
    public class PeakTableViewModel : ViewModelBase
    {
        private PeakTable peakTable;

        public PeakTableViewModel(PeakTable peakTable)
        {
            this.peakTable = peakTable;

            if (peakTable != null)
            {
                //Set up the columns
                DataTable = new DataTable();

                foreach (string columnName in peakTable.ColumnNames)
                {
                    // Every column is typed string; a duplicate name makes Columns.Add throw
                    // DuplicateNameException.
                    DataColumn column = new DataColumn(columnName, typeof(string));
                    DataTable.Columns.Add(column);
                }

                //Add the rows of data
                foreach (PeakTableRow row in peakTable.Rows)
                {
                    var values = System.Linq.Enumerable.ToArray(row.Fields);
                    // Values fill columns by position: a row with fewer fields than columns leaves
                    // the remaining cells empty, and a row with more throws ArgumentException.
                    DataTable.Rows.Add(values);
                }
            }
        }

        protected override void OnDispose(bool disposing)
        {
            if (disposing && DataTable != null)
            {
                foreach (var column in DataTable.Columns)
                {
                    (column as DataColumn).Dispose();
                }
                DataTable.Dispose();
            }
            base.OnDispose(disposing);
        }

        public DataTable DataTable { get; }
    }
}
