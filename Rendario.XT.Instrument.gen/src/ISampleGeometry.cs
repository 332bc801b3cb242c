/*
 * Base COM interface for sample geometry that exposes only a read-only type tag. The polygon,
 * circle and circular-sector geometry interfaces in this namespace extend it and declare this
 * property again in the same slot.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("682D977F-5F6D-4313-8CC0-169C513368CF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleGeometry
    {
        [DispId(1610678272)]
        enSampleGeometryType SampleGeometryType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
