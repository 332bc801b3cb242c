/*
 * Dual dispatch interface with three methods, IDs 1 to 3, whose category and description strings
 * are marshalled as BSTRs.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{

    [ComImport]
    [Guid("9A28DB50-9EC1-4A05-8002-9A969976B455")]
    [TypeLibType(4160)]
    public interface IAccountingReport
    {
        [DispId(1)]
        void ActionStarted([In][MarshalAs(UnmanagedType.BStr)] string Category, [In][MarshalAs(UnmanagedType.BStr)] string Description);

        [DispId(2)]
        void ActionFinished([In][MarshalAs(UnmanagedType.BStr)] string Category, [In][MarshalAs(UnmanagedType.BStr)] string Description);

        /// <summary>
        /// Report differs from the other two methods only by its leading severity argument, an
        /// enAccountingReportSeverity value.
        /// </summary>
        [DispId(3)]
        void Report([In] enAccountingReportSeverity Severity, [In][MarshalAs(UnmanagedType.BStr)] string Category, [In][MarshalAs(UnmanagedType.BStr)] string Description);
    }

}
