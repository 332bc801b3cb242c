/*
 * Extends ISampleGeometry for a sample outlined by a polygon. COM interop does not carry inherited
 * members into a derived interface's vtable, so SampleGeometryType is declared again with `new`
 * and the base's DispId, which keeps it in the first slot ahead of Polygon.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("C35A4DB3-6502-45A4-B2DB-FDF6E5F5CB8D")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISample2DPolygonGeometry : ISampleGeometry
    {
        [DispId(1610678272)]
        new enSampleGeometryType SampleGeometryType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Returns the points as a BulkHolder2DPoint array with default array marshaling.
        /// </summary>
        [DispId(1610743808)]
        BulkHolder2DPoint[] Polygon
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
