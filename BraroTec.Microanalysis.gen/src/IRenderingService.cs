/*
 * Configures native rendering through COM. Callers can set a list of directories and a renderer
 * name, and can clear the name with a separate call.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("7E256D41-F1E2-4FDF-9A06-02AFDC130BEA")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRenderingService
    {
        /// <summary>
        /// The marshaler copies the directories into a SAFEARRAY of BSTRs, one element per string.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetRendererDirectories(
            [In, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_BSTR)]
            string[] Directories);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetRendererName(
            [In, MarshalAs(UnmanagedType.BStr)]
            string RendererName);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void ClearRendererName();
    }
}
