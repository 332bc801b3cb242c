/*
 * Creates an IQuantSync from an IQuantMetadata; the result also exposes settings of that type
 * through GetQuantSettings and SetQuantSettings.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("5723F0CE-54B3-4E71-A099-D1E543A43AA0")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IQuantSyncFactory
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSync Create(
            [In, MarshalAs(UnmanagedType.Interface)]
            IQuantMetadata Metadata);
    }
}
