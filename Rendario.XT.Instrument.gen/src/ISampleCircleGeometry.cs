/*
 * Extends ISampleGeometry for a circular sample. SampleGeometryType is declared again with `new`
 * and the base DispId so that it keeps the first vtable slot, ahead of Circle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("99C1B058-EA57-4E43-B230-0B35BB298B83")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISampleCircleGeometry : ISampleGeometry
    {
        [DispId(1610678272)]
        new enSampleGeometryType SampleGeometryType
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Returns one BulkHolder2DCircle value rather than an array.
        /// </summary>
        [DispId(1610743808)]
        BulkHolder2DCircle Circle
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }
    }
}
