/*
 * Gives the export code typed names for the Excel objects it drives: Application leads to
 * Workbooks, then to a Workbook and its Sheets, and each Worksheet is reached through the dynamic
 * indexer. Calls on dynamic members bind at run time, so a misspelt member fails only when that
 * call is reached.
 */
namespace Microsoft.Office.Interop.Excel
{
    /// <summary>
    /// The members of Excel's object model that the report export calls, declared as the
    /// embedded interop subset would present them (variant results as dynamic). The objects come
    /// from Excel through COM; no implementation is part of this tree.
    /// </summary>
    public interface Application
    {
        /// <summary>
        /// Setting this to false stops Excel from showing prompts, such as the overwrite
        /// confirmation on SaveAs, that would block unattended automation.
        /// </summary>
        bool DisplayAlerts { get; set; }

        bool Visible { get; set; }

        string DefaultFilePath { get; }

        Workbooks Workbooks { get; }

        Window ActiveWindow { get; }

        /// <summary>
        /// Quit closes Excel itself. A workbook left unsaved raises a prompt unless DisplayAlerts
        /// is false.
        /// </summary>
        void Quit();
    }

    public interface Window
    {
        /// <summary>
        /// Excel freezes the panes at the current split when FreezePanes is set, so SplitRow is set
        /// first to choose how many rows stay fixed.
        /// </summary>
        int SplitRow { get; set; }

        bool FreezePanes { get; set; }
    }

    public interface Workbooks
    {
        Workbook Add(object Template = null);
    }

    public interface Workbook
    {
        Sheets Sheets { get; }

        Sheets Worksheets { get; }

        void SaveAs(object Filename = null, object FileFormat = null, object Password = null, object WriteResPassword = null,
            object ReadOnlyRecommended = null, object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange,
            object ConflictResolution = null, object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null,
            object Local = null);

        void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null);
    }

    public interface Sheets
    {
        int Count { get; }

        dynamic this[object Index] { get; }

        dynamic Add(object Before = null, object After = null, object Count = null, object Type = null);
    }

    public interface Worksheet
    {
        string Name { get; set; }

        Application Application { get; }

        dynamic Cells { get; }

        dynamic Range { get; }

        Range Rows { get; }

        Range Columns { get; }

        void Activate();

        void Delete();
    }

    public enum XlAutoFilterOperator
    {
        xlAnd,
        xlOr
    }

    public enum XlWBATemplate
    {
        xlWBATWorksheet
    }

    public enum XlSaveAsAccessMode
    {
        xlNoChange
    }

    public enum XlHAlign
    {
        xlHAlignLeft
    }
}
