/*
 * Extends ISampleGeometry for a sample shaped as a circular sector. SampleGeometryType is declared
 * again with `new` and the base DispId so that it stays in the first vtable slot, ahead of
 * CircularSector.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("BCEF524B-B126-406B-8C0F-E599604E29E9")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleCircularSectorGeometry : ISampleGeometry
    {
        [DispId(1610678272)]
        new enSampleGeometryType SampleGeometryType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Returns a single BulkHolder2DCircularSector value.
        /// </summary>
        [DispId(1610743808)]
        BulkHolder2DCircularSector CircularSector
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
