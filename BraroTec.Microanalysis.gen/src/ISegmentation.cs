/*
 * Exposes a segmentation's result as ILayer objects, returned from native code as a SAFEARRAY of
 * VT_UNKNOWN with each element wrapped as ILayer.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("30F96FC1-6E72-4650-8586-6D5405801C95")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISegmentation
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)]
        ILayer[] GetLayers();
    }
}
