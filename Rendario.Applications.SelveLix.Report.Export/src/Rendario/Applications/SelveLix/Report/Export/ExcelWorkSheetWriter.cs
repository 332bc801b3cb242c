/*
 * Buffers a report sheet in memory and writes it to an Excel worksheet in bulk. Write calls store
 * each value under the current 1-based row and column, record the cell's style, number format or
 * bold marker in separate maps, and then advance the cursor; StoredRows and StoredColumns track
 * the largest cell written. FlushToExcel writes all values with one array assignment, then applies
 * each format map as column runs of equal values, optionally transposing so source rows become
 * sheet columns. Ranges, fonts and interiors are wrapped in DisposableComObject and released after
 * use, and readers such as AsDouble and FindColumnHeaderIndex read the buffer, not the sheet.
 */
using System;
using System.Drawing;
using Welteren.Utils.Common.Collections;

namespace Rendario.Applications.SelveLix.Report.Export
{
	public class ExcelWorkSheetWriter
	{
		private readonly Microsoft.Office.Interop.Excel.Worksheet _sheet;
		/// <summary>
		/// Write cursor, 1-based like Excel; each written field advances Column, and WriteLine
		/// moves to the next row at column 1.
		/// </summary>
		public int Row { get; set; }
		public int Column { get; set; }
		/// <summary>
		/// Excel's sheet limits of 1,048,576 rows and 16,384 columns; cells beyond them are not
		/// flushed.
		/// </summary>
		public static int MaxValidExcelRows => 1024 * 1024;
		public static int MaxValidExcelColumns => 16 * 1024;

		/// <summary>
		/// Largest row and column written so far; they start at 1, so a flush always covers at
		/// least one cell even when nothing was written.
		/// </summary>
		public int StoredRows { get; private set; }
		public int StoredColumns { get; private set; }

		/// <summary>
		/// Values keyed by source (row, column), before any transposition; the three format maps
		/// use the same keys and hold a style name, a number format, or for bold a marker whose
		/// value is ignored.
		/// </summary>
		private readonly TwoKeyDictionary<int,int,object> _cachedValues = new TwoKeyDictionary<int, int, object>();
		private readonly TwoKeyDictionary<int,int,string> _cellStyle = new TwoKeyDictionary<int, int, string>();
		private readonly TwoKeyDictionary<int,int,string> _cellNumberFormat = new TwoKeyDictionary<int, int, string>();
		private readonly TwoKeyDictionary<int,int,string> _cellBold = new TwoKeyDictionary<int, int, string>();

		internal ExcelWorkSheetWriter(Microsoft.Office.Interop.Excel.Worksheet excelSheet)
		{
			_sheet = excelSheet;
			Row = Column = 1;
			StoredRows = StoredColumns = 1;//excel indices start in 1.
		}

		/// <summary>
		/// Values are written first, then number formats, styles and bold, all in the same
		/// orientation; the buffers are read, not cleared, so calling this again rewrites the same
		/// cells.
		/// </summary>
		public void FlushToExcel(bool transposeExcelReports)
		{
			FlushCellValues(transposeExcelReports);
			FlushNumberFormats(transposeExcelReports);
			FlushCellStyles(transposeExcelReports);
			FlushCellBold(transposeExcelReports);
		}


		/// <summary>
		/// Chooses the four-int range getter for the orientation; the cast gives the conditional
		/// operator a type, since two method groups alone have none.
		/// </summary>
		private Func<int, int, int, int, DisposableComObject<Microsoft.Office.Interop.Excel.Range>> GetRange(bool transposeExcelReports)
		{
			return transposeExcelReports ? (Func<int, int, int, int, DisposableComObject<Microsoft.Office.Interop.Excel.Range>>)GetRangeTransposed : GetRange;
		}

		/// <summary>
		/// Each format map goes through the same run walk in FlushCellsToExcelImpl, each with its
		/// own per-range action.
		/// </summary>
		private void FlushNumberFormats(bool transposeExcelReports)
		{
			var excelCellFormatUpdater = new ExcelWriterImpl(GetRange(transposeExcelReports), FlushCellNumberFormatRowColumn);
			FlushCellsToExcelImpl(_cellNumberFormat, StoredRows, StoredColumns, transposeExcelReports, excelCellFormatUpdater);
		}

		private void FlushCellStyles(bool transposeExcelReports)
		{
			var excelCellFormatUpdater = new ExcelWriterImpl(GetRange(transposeExcelReports), FlushCellStylesRowColumn);
			FlushCellsToExcelImpl(_cellStyle, StoredRows, StoredColumns, transposeExcelReports, excelCellFormatUpdater);
		}

		private void FlushCellBold(bool transposeExcelReports)
		{
			var excelCellFormatUpdater = new ExcelWriterImpl(GetRange(transposeExcelReports), FlushCellBoldRowColumn);
			FlushCellsToExcelImpl(_cellBold, StoredRows, StoredColumns, transposeExcelReports, excelCellFormatUpdater);
		}


		/// <summary>
		/// Walks each source column top to bottom and merges consecutive rows with equal format
		/// strings, compared by value, into one range, so Excel gets one call per run rather than
		/// per cell. Example with maxRows 5: Currency at rows 2 and 3, nothing at 4 and Currency at
		/// 5 gives Apply(col, 2, 3) when row 4 ends the run, then Apply(col, 5, 5) after the loop.
		/// </summary>
		private static void FlushCellsToExcelImpl(TwoKeyDictionary<int, int, string> cellReference, int maxSrcRowCount, int maxSrcColumnCount,
			bool transposeExcelReports, ExcelWriterImpl excelCellFormatUpdater)
		{
			// Limits are taken for the sheet's orientation: when transposing, source rows become
			// sheet columns, and the range getter swaps row and column afterwards.
			var maxColumns = Math.Min(maxSrcColumnCount, transposeExcelReports ? MaxValidExcelRows : MaxValidExcelColumns);
			var maxRows = Math.Min(maxSrcRowCount, transposeExcelReports ? MaxValidExcelColumns : MaxValidExcelRows);

			for (var col = 1; col <= maxColumns; ++col)
			{
				string currentCellFormat = null;
				int firstRowInRange = -1;
				int row;

				for (row = 1; row <= maxRows; ++row)
				{
					// A missing key reads as null, meaning no format, which closes any open run.
					var targetCellFormat = cellReference.ContainsKey(row, col) ? cellReference[row, col] : null;
					// Opens a run at the first formatted row after a gap; when both values are
					// null nothing happens, because the else branch finds them equal.
					if (currentCellFormat == null && targetCellFormat != null)
					{
						currentCellFormat = targetCellFormat;
						firstRowInRange = row;
					}
					else if (currentCellFormat != targetCellFormat)
					{
						// currentCellFormat is never null here, so firstRowInRange is at most row
						// - 1 and Apply's range check holds; the new run starts at this row, and
						// is a gap again when targetCellFormat is null.
						excelCellFormatUpdater.Apply(col, firstRowInRange, row - 1, currentCellFormat);
						currentCellFormat = targetCellFormat;
						firstRowInRange = row;
					}
				}

				// A run still open at the end reaches the last scanned row, because any
				// unformatted row would have closed it.
				if (currentCellFormat != null)
					excelCellFormatUpdater.Apply(col, firstRowInRange, maxRows, currentCellFormat);
			}
		}
	
		private static readonly Color CellBoldFillColor = Color.Yellow;
		/// <summary>
		/// The string argument is ignored: any entry in the bold map makes the whole run bold with
		/// a yellow fill. Font and Interior are separate COM objects, each released as soon as its
		/// property is set.
		/// </summary>
		private static void FlushCellBoldRowColumn(DisposableComObject<Microsoft.Office.Interop.Excel.Range> range, string d)
		{
			using (var font = new DisposableComObject<Microsoft.Office.Interop.Excel.Font>(range.Value.Font))
			{
				font.Value.Bold = true;				
			}

			using (var interior = new DisposableComObject<Microsoft.Office.Interop.Excel.Interior>(range.Value.Interior))
			{
				// Excel's Color takes an OLE color integer, so the System.Drawing color is
				// converted first.
				interior.Value.Color = ColorTranslator.ToOle(CellBoldFillColor);
			}
		}

		private static void FlushCellStylesRowColumn(DisposableComObject<Microsoft.Office.Interop.Excel.Range> range, string targetCellStyle)
		{
			// Applies a named style to the run; the writer only stores "Currency".
			range.Value.Style = targetCellStyle;
		}

		private static void FlushCellNumberFormatRowColumn(DisposableComObject<Microsoft.Office.Interop.Excel.Range> range, string targetNumberFormat)
		{
			range.Value.NumberFormat = targetNumberFormat;
		}
		
		/// <summary>
		/// Binds a range getter to a per-range action; Apply fetches the range for one column run
		/// in source coordinates, runs the action on it and releases it.
		/// </summary>
		private sealed class ExcelWriterImpl
		{
			private readonly Func<int, int, int, int, DisposableComObject<Microsoft.Office.Interop.Excel.Range>> _getRange;
			private readonly Action<DisposableComObject<Microsoft.Office.Interop.Excel.Range>, string> _cellAction;

			public ExcelWriterImpl(Func<int, int, int, int, DisposableComObject<Microsoft.Office.Interop.Excel.Range>> getRange, Action<DisposableComObject<Microsoft.Office.Interop.Excel.Range>, string> cellAction)
			{
				_getRange = getRange;
				_cellAction = cellAction;
			}

			public void Apply(int col, int fromRow, int toRow, string cellFormatData)
			{
				if (fromRow > toRow)
					throw new ArgumentException($"fromRow {fromRow} should be less or equal to toRow {toRow}");

				using (var range = _getRange(fromRow, col, toRow, col))
					_cellAction(range, cellFormatData);
			}
		}


		/// <summary>
		/// In transposed output, sheet rows come from source columns and sheet columns from source
		/// rows, so each count is capped by the other axis' limit.
		/// </summary>
		private int MaxRowsToFlush => Math.Min(StoredRows, MaxValidExcelRows);
		private int MaxColumnsToFlush => Math.Min(StoredColumns, MaxValidExcelColumns);
		private int MaxTransposedRowsToFlush => Math.Min(StoredColumns, MaxValidExcelRows);
		private int MaxTransposedColumnsToFlush => Math.Min(StoredRows, MaxValidExcelColumns);

		private sealed class ExcelSize
		{
			public int Rows { get; }
			public int Columns { get; }

			public ExcelSize(int rows, int columns)
			{
				Rows = rows;
				Columns = columns;
			}
		}

		/// <summary>
		/// Returns the flush size in sheet orientation: 3 stored rows and 20,000 stored columns,
		/// transposed, give 20,000 sheet rows and 3 sheet columns, while untransposed the columns
		/// would be capped at 16,384.
		/// </summary>
		private ExcelSize GetSizeToFlushToExcel(bool transposeExcelReports)
		{
			int rows, columns;
			if (transposeExcelReports)
			{
				rows = MaxTransposedRowsToFlush;
				columns = MaxTransposedColumnsToFlush;
			}
			else
			{
				rows = MaxRowsToFlush;
				columns = MaxColumnsToFlush;
			}

			return new ExcelSize(rows, columns);
		}

		private void FlushCellValues(bool transposeExcelReports)
		{
			//Start rows and columns at 1 for excel.
			var currentSize = GetSizeToFlushToExcel(transposeExcelReports);

			// Uses the plain getter because the size is already in sheet orientation; the whole
			// block, with empty cells as null, goes in one set_Value call instead of one COM call
			// per cell.
			using (var range = GetRange(1, 1, currentSize.Rows, currentSize.Columns))
			{
				object[,] myArr = new object[currentSize.Rows,currentSize.Columns];

				for (var r = 1; r <= currentSize.Rows; ++r)
				{
					for (var c = 1; c <= currentSize.Columns; ++c)
					{
						// When transposed, sheet cell (r, c) takes source cell (c, r).
						var value = transposeExcelReports ? AsObject(c, r) : AsObject(r,c);
						myArr[r - 1, c - 1] = value;
					}
				}

				range.Value.set_Value(Type.Missing, myArr);
			}
		}


		public void WriteLine()
		{
			++Row;
			Column = 1;
		}

		/// <summary>
		/// Common path for all writes: the format action gets the same row and column as the value,
		/// before Column advances. Format entries are only ever added, so a rewritten cell keeps
		/// its earlier format until Clear.
		/// </summary>
		private void WriteAndStoreField<T>(T value, Action<int, int> excelCellFormatAction = null)
		{
			_cachedValues[Row, Column] = value;

			excelCellFormatAction?.Invoke(Row, Column);

			StoredRows = Math.Max(StoredRows, Row);
			StoredColumns = Math.Max(StoredColumns, Column);

			++Column;
		}

		/// <summary>
		/// A DateTime or TimeSpan argument binds to the specific overloads below, since C# prefers
		/// the non-generic method when both fit equally.
		/// </summary>
		public void WriteField<T>(T s)
		{
			WriteAndStoreField(s);
		}

		public void WriteFieldBold<T>(T s)
		{
			// Only the key matters; the stored value is not used at flush.
			WriteAndStoreField(s, (row,column) => _cellBold[row, column] = string.Empty);
		}

		/// <summary>
		/// Resets the cursor, the extents and all four buffers; the worksheet itself is left as it
		/// is.
		/// </summary>
		public void Clear()
		{
			Row = 1;
			Column = 1;
			StoredRows = StoredColumns = 1;

			_cachedValues.Clear();
			_cellStyle.Clear();
			_cellNumberFormat.Clear();
			_cellBold.Clear();
		}

		public void WriteCurrency(double d)
		{
			WriteAndStoreField(d, (row,column) => _cellStyle[row, column] = "Currency");
		}

		public void WritePercentage(double d)
		{
			WriteAndStoreField(d, (row, column) => _cellNumberFormat[row, column] = "0.00%");
		}

		public void WriteScientific(double d)
		{
			WriteAndStoreField(d, (row, column) => _cellNumberFormat[row, column] = "0.00000000000000000000E+00");
		}

		public void WriteField(TimeSpan t)
		{
			// Stores text, not a time value, with no zero padding and no days: a span of 1 day 2 h
			// 5 min 3 s gives "2:5:3".
			string timeStr = $"{t.Hours}:{t.Minutes}:{t.Seconds}"; //H:M:S		
			WriteField(timeStr);
		}

		public void WriteField(DateTime dt)
		{
			// Stores the OLE Automation date number that Excel uses for dates, plus a number
			// format so Excel shows it as a date.
			WriteAndStoreField(dt.ToOADate(), (row, column) => _cellNumberFormat[row, column] = "dddd, DD/MM/YYYY");
		}

		public string AsString(int row, int column)
		{
			var o = AsObject(row, column);
			// Strings come back unchanged; any other value, such as a stored double, goes through
			// ToString.
			return o == null ? null : o as string ?? o.ToString();
		}

		private object AsObject(int row, int column)
		{
			if (_cachedValues.ContainsKey(row, column))
			{
				return _cachedValues[row, column];
			}
			return null;
		}

		/// <summary>
		/// Scans one stored row across all stored columns and keeps only values AsDouble can read,
		/// with NaN meaning none seen yet. Example: "x", 3, 1.5 gives minimum 1.5 and maximum 3; a
		/// row outside 1..StoredRows or with no numbers leaves both NaN.
		/// </summary>
		public void FindColumnRange(int row, out double minimum, out double maximum)
		{
			minimum = maximum = double.NaN;
			if (row < 1 || row > StoredRows)
				return;

			for (var c = 1; c <= StoredColumns; ++c)
			{
				var d = AsDouble(row, c);
				if (double.IsNaN(d))
					continue;

				if (double.IsNaN(minimum))
				{
					minimum = maximum = d;
				}
				else
				{
					minimum = Math.Min(minimum, d);
					maximum = Math.Max(maximum, d); 
				}
			}
		}

		/// <summary>
		/// Doubles, including currency, percentage and date cells, return directly; anything else
		/// is parsed from ToString with the current culture, so an int 42 gives 42.0 and text that
		/// does not parse gives NaN.
		/// </summary>
		public double AsDouble(int row, int column)
		{
			var o = AsObject(row, column);
			if (o == null)
				return double.NaN;

			if (o is double)
				return (double)o;

			if (double.TryParse(o.ToString(), out double d))
				return d;

			return double.NaN;
		}

		public void AddWorksheetSortFilter()
		{
			// ActiveWindow belongs to the application, so the sheet is activated first for the
			// split and freeze to act on it; splitting at row 1 and freezing keeps the first row
			// in view.
			_sheet.Activate();
			_sheet.Application.ActiveWindow.SplitRow = 1;
			_sheet.Application.ActiveWindow.FreezePanes = true;

			// With only a header row there is nothing to filter, so only the freeze is applied.
			if (StoredRows <= 1)
				return;

			using (var rows = new DisposableComObject<Microsoft.Office.Interop.Excel.Range>(_sheet.Rows))
			{
				using (var rowRange = new DisposableComObject<Microsoft.Office.Interop.Excel.Range>((Microsoft.Office.Interop.Excel.Range)rows.Value[1, System.Type.Missing]))
				{
					// Turns on filter drop-downs on row 1 with no criteria, then left-aligns that
					// row.
					rowRange.Value.AutoFilter(1, System.Type.Missing, Microsoft.Office.Interop.Excel.XlAutoFilterOperator.xlAnd, System.Type.Missing, true);
					rowRange.Value.HorizontalAlignment = Microsoft.Office.Interop.Excel.XlHAlign.xlHAlignLeft;
				}
			}
		}

		private DisposableComObject<Microsoft.Office.Interop.Excel.Range> GetRange(int row, int column)
		{
			return new DisposableComObject<Microsoft.Office.Interop.Excel.Range>(_sheet.Cells[row, column]);
		}

		/// <summary>
		/// The corner cell ranges are released when the using blocks end, after the combined range
		/// is built; the caller owns the returned wrapper and must dispose it.
		/// </summary>
		private DisposableComObject<Microsoft.Office.Interop.Excel.Range> GetRange(int startRow, int startColumn, int endRow, int endColumn)
		{
			using (var startRange = GetRange(startRow, startColumn))
			using (var endRange = GetRange(endRow, endColumn))
				return new DisposableComObject<Microsoft.Office.Interop.Excel.Range>(_sheet.Range[startRange.Value, endRange.Value]);
		}

		/// <summary>
		/// Swaps row and column at each corner: (2, 5, 4, 5) selects sheet row 5, columns 2 to 4,
		/// so a source column run becomes a sheet row run.
		/// </summary>
		private DisposableComObject<Microsoft.Office.Interop.Excel.Range> GetRangeTransposed(int startRow, int startColumn, int endRow, int endColumn)
		{
			using (var startRange = GetRange(startColumn, startRow))
			using (var endRange = GetRange(endColumn, endRow))
				return new DisposableComObject<Microsoft.Office.Interop.Excel.Range>(_sheet.Range[startRange.Value, endRange.Value]);
		}

		/// <summary>
		/// Autofits every column of the sheet, not only the written ones.
		/// </summary>
		public void AutoFitSheetColumns()
		{
			using (var range = new DisposableComObject<Microsoft.Office.Interop.Excel.Range>(_sheet.Columns))
				range.Value.AutoFit();
		}


		/// <summary>
		/// Compares header cells in row 1 of the buffer by ordinal string equality and returns the
		/// first match; 0 means not found, since columns start at 1. A null argument matches the
		/// first header cell with no value.
		/// </summary>
		public int FindColumnHeaderIndex(string headerToLookFor)
		{
			for (var col = 1; col <= StoredColumns; ++col)
			{
				var columnStr = AsString(1, col);
				if (headerToLookFor == columnStr)
					return col;
			}

			return 0;
		}
	}
}
