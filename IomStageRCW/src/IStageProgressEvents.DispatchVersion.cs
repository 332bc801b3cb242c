/*
 * Declares the IDispatch-based event interface that the progress sink implements. ProgressChanged,
 * dispatch id 1, carries a progress id, a progress value and a BSTR text.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace IomStageRCW
{
    [Guid("326F9196-1C23-4BBF-B863-E988C5A242E7")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FHidden| TypeLibTypeFlags.FNonExtensible)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComVisible(true)]
    public interface IStageProgressEvents
    {
        [DispId(1)]
        void ProgressChanged([In] int progressId, [In] int progress, [In, MarshalAs(UnmanagedType.BStr)] string userInformation);
   }
}
