/*
 * Reads CSV peak tables written into the TestHost source folder. The header becomes trimmed column
 * names and each non-blank line after it becomes a row of fields. A row whose field count differs
 * from the header's, or a missing file, gives null.
 */
using System.IO;
using MapsPlugin.XPS.Manager;
using Xunit;

namespace Xps.Tests
{
    public class PeakTableTests
    {
        private readonly TestHost host = new TestHost();

        [Fact]
        public void ThePeakTableHasTheHeaderAsColumnsAndOneRowPerLine()
        {
            // " Peak BE " is trimmed to "Peak BE", and Rows[1] is the second data line.
            var table = PeakTableReader.Read(host.WriteSource("peaks.csv", "Name, Peak BE ,FWHM\nC1s,284.8,1.2\nO1s,531.9,1.5"));

            Assert.Equal(new[] { "Name", "Peak BE", "FWHM" }, table.ColumnNames);
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal(new[] { "O1s", "531.9", "1.5" }, table.Rows[1].Fields);
        }

        [Fact]
        public void BlankLinesBeforeTheHeaderAndBetweenRowsAreSkipped()
        {
            var table = PeakTableReader.Read(host.WriteSource("peaks.csv", "\nName,BE\n\nC1s,284.8\n"));

            Assert.Equal(new[] { "Name", "BE" }, table.ColumnNames);
            Assert.Single(table.Rows);
        }

        [Fact]
        public void ARowWithAnotherFieldCountGivesNoTable()
        {
            Assert.Null(PeakTableReader.Read(host.WriteSource("peaks.csv", "Name,BE\nC1s,284.8,1.2")));
            // A missing file gives null rather than an exception.
            Assert.Null(PeakTableReader.Read(Path.Combine(host.SourceFolder, "none.csv")));
        }
    }
}
