/*
 * Drives Excel through COM interop to build workbooks for export, after first confirming that
 * Excel can actually be started and can save. A background task, started when the type is first
 * used, creates a throwaway instance, saves and deletes a test workbook, and records whether that
 * worked. Constructing an instance blocks on that result, then opens a hidden Excel with one
 * workbook. Worksheets added later are tracked with their COM wrappers and writers, and Dispose
 * releases them in reverse order of creation before quitting Excel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Excel = Microsoft.Office.Interop.Excel;



namespace Rendario.Applications.SelveLix.Report.Export
{
    public class ExcelApplication : IDisposable
    {
        private class ExcelInstallation
        {
            public bool Valid { get; set; }
            public string ErrorMessage { get; set; }
        }
        /// <summary>
        /// Starts running as soon as the static field is initialised, so the probe overlaps other
        /// startup work; the flags record how far it got so the catch block can pick a message.
        /// </summary>
        private static Task<ExcelInstallation> ExcelInstalledTask = Task.Run(() =>
        {
            bool instantiable = false, saveable = false, done = false;
            string errorMessage = "Office Installation is Valid";
            string testFile = "ExcelTestFile.xlsx";
            string excelInstallationPath = "";
            try
            {
                using (var excelApp = CreateExcelApplication())
                {
                    // Suppressing alerts keeps SaveAs from raising a dialog that would block this
                    // background thread.
                    excelApp.Value.DisplayAlerts = false;
                    instantiable = true;
                    excelInstallationPath = excelApp.Value.DefaultFilePath;
                    using (var workBookDO = new DisposableComObject<Excel.Workbook>(
                        excelApp.Value.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet)))
                    {
                        // Exercises the window and freeze-pane calls as part of the probe, on the
                        // only sheet the template creates.
                        var workSheetDO = new DisposableComObject<Excel.Worksheet>(
                            workBookDO.Value.Sheets[workBookDO.Value.Sheets.Count]);
                        workSheetDO.Value.Activate();
                        workSheetDO.Value.Application.ActiveWindow.SplitRow = 1;
                        workSheetDO.Value.Application.ActiveWindow.FreezePanes = true;
                        // The file name has no directory, so Excel resolves where it is written.
                        workBookDO.Value.SaveAs(
                            Filename: testFile, ConflictResolution: Excel.XlSaveAsAccessMode.xlNoChange);
                        saveable = true;
                        workBookDO.Value.Close(false);
                        done = true;
                    }
                    excelApp.Value.Quit();
                }
            }
            catch(Exception)
            {
                // The first flag still false picks the message, so a failure during SaveAs reports
                // the save message rather than the start message. An exception after done is set,
                // such as from Quit, keeps the default message and still counts as valid.
                if(!instantiable)
                {
                    errorMessage = "You must have Excel 2010 or later installed in order to export data to excel";
                }
                else if(!saveable)
                {
                    errorMessage = "You must be signed into Office365 to export data";
                }
                else if(!done)
                {
                    errorMessage = "You must have licensed Excel in order to export data to excel";
                }
            }
            // Cleanup looks for the test file under Excel's default file path, and only when Excel
            // could at least be created.
            if(instantiable && System.IO.File.Exists(System.IO.Path.Combine(excelInstallationPath, testFile)))
            {
                System.IO.File.Delete(System.IO.Path.Combine(excelInstallationPath, testFile));
            }

            return new ExcelInstallation
            {
                Valid = instantiable & done & saveable,
                ErrorMessage = errorMessage
            };
        });

        /// <summary>
        /// Blocks the caller until the probe task finishes; later calls return the cached result at
        /// once.
        /// </summary>
        public static (bool Installed, string ErrorMessage) ExcelInstalled
        {
            get
            {
                ExcelInstalledTask.Wait();
                return (ExcelInstalledTask.Result.Valid, ExcelInstalledTask.Result.ErrorMessage);
            }
        }

        private static DisposableComObject<Excel.Application> CreateExcelApplication()
        {
            // Creates the COM object by class id rather than a registered program name.
            return new DisposableComObject<Excel.Application>(
                (Excel.Application)Activator.CreateInstance(
                Type.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046"))));
        }

        public ExcelApplication()
        {
            // Fails fast with the probe's message, so no instance exists without a working Excel.
            if(!ExcelInstalled.Installed)
            {
                throw new NotSupportedException(ExcelInstalled.ErrorMessage);
            }
            _excelApplication = CreateExcelApplication();
            _excelApplication.Value.DisplayAlerts = false;
            _excelApplication.Value.Visible = false;
            // The starting workbook's own sheet is not added to the worksheet list, so
            // WorkSheetCount starts at 0.
            AddWorkbook();
        }

        /// <summary>
        /// Holds every wrapper created here in creation order: the workbook first, then the sheets.
        /// Dispose relies on that order.
        /// </summary>
        private List<IDisposable> _comObjectsToDispose = new List<IDisposable>();
        private List<DisposableComObject<Excel.Workbook>> _workbooks = new List<DisposableComObject<Excel.Workbook>>();
        private List<DisposableComObject<Excel.Worksheet>> _worksheets = new List<DisposableComObject<Excel.Worksheet>>();
        private Dictionary<Excel.Worksheet, ExcelWorkSheetWriter> _worksheetWriterCache = new Dictionary<Excel.Worksheet, ExcelWorkSheetWriter>();

        /// <summary>
        /// Always the most recently added workbook; in practice the one created by the constructor.
        /// </summary>
        public Excel.Workbook ActiveWorkbook => _workbooks.Last().Value;

        public int WorkSheetCount => _worksheets.Count;

        private void AddWorkbook()
        {
            var newBook = new DisposableComObject<Excel.Workbook>(
                _excelApplication.Value.Workbooks.Add(Excel.XlWBATemplate.xlWBATWorksheet));
            _workbooks.Add(newBook);
            _comObjectsToDispose.Add(newBook);
        }

        public Excel.Worksheet Sheets(int index)
        {
            // Only the upper bound is checked here; a negative index fails in the list itself.
            if(index >= _worksheets.Count)
            {
                throw new IndexOutOfRangeException($"You asked for worksheet {index} but only {_worksheets.Count - 1} are available");
            }
            return _worksheets[index].Value;
        }

        public Excel.Worksheet FindWorksheetByName(string sheetName)
        {
            // Searches only tracked sheets, so the constructor's initial sheet is never found;
            // returns null when nothing matches.
            return _worksheets.Where(s => s.Value.Name == sheetName).Select(w => w.Value).FirstOrDefault();
        }
        
        public Excel.Worksheet AddWorkSheet()
        {
            return AddWorkSheet(ActiveWorkbook);
        }

        private Excel.Worksheet AddWorkSheet(Excel.Workbook workBook)
        {
            // Accepts only workbooks created by this instance, compared by COM object reference.
            if(_workbooks.Where(o => o.Value == workBook).Any())
            {
                DisposableComObject<Excel.Worksheet> worksheetDO = new DisposableComObject<Excel.Worksheet>(
                    workBook.Worksheets.Add(After: workBook.Sheets[workBook.Sheets.Count]));
                _comObjectsToDispose.Add(worksheetDO);
                _worksheets.Add(worksheetDO);
                // Every added sheet gets a writer right away, so GetWorksheetWriter normally finds
                // it in the cache.
                CreateWorkSheetWriter(worksheetDO.Value);
                return worksheetDO.Value;
            }
            throw new KeyNotFoundException("Unable to find the supplied workbook in our cache of Excelw workbooks");
        }

        public void DeleteWorkSheet(Excel.Worksheet worksheet)
        {
            var wsDO = _worksheets.FirstOrDefault(o => o.Value == worksheet);
            if (wsDO != null)
            {
                // The wrapper stays in the disposal list and the writer cache, so it is still
                // released on Dispose.
                _worksheets.Remove(wsDO);
                worksheet.Delete();
            }
        }

        private ExcelWorkSheetWriter CreateWorkSheetWriter(Excel.Worksheet worksheet)
        {
            var newWriter = new ExcelWorkSheetWriter(worksheet);
            _worksheetWriterCache[worksheet] = newWriter;
            return newWriter;
        }

        public ExcelWorkSheetWriter GetWorksheetWriter(Excel.Worksheet worksheet)
        {
            // The cache is keyed by the worksheet COM reference; an untracked sheet, such as the
            // initial one, throws below.
            if(_worksheetWriterCache.TryGetValue(worksheet, out ExcelWorkSheetWriter writer))
            {
                return writer;
            }
            if(_worksheets.Where(o => o.Value == worksheet).Any())
            {
                return CreateWorkSheetWriter(worksheet);
            }
            throw new KeyNotFoundException("Unable to find the supplied worksheet in our cache of Excel worksheets");
        }

        #region IDisposable Support
        private bool _disposedValue = false; // To detect redundant calls
        private DisposableComObject<Excel.Application> _excelApplication;

        protected virtual void Dispose(bool disposing)
        {
            if (!_disposedValue)
            {
                if (disposing)
                {
                // Reversing releases sheets before their workbook, and both before Quit, so no
                // Excel object outlives its owner.
                _comObjectsToDispose.Reverse();
                _comObjectsToDispose.ForEach(o => o.Dispose());
                _excelApplication.Value.Quit();
                _excelApplication.Dispose();
                }
                // On the finalizer path the COM objects are not touched; only references are
                // dropped, and Excel is left to the runtime.
                _excelApplication = null;
                _workbooks = null;
                _worksheets = null;
                _comObjectsToDispose = null;
                _worksheetWriterCache = null;
                _disposedValue = true;
            }
        }

        ~ExcelApplication()
        {
            Dispose(false);
        }
        
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion

    }
}
