/*
 * Declares an IUnknown-based COM interface for reading an overlay's points as an OverlayPoint
 * array and for replacing them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [TypeLibType(256)]
    [InterfaceType(1)]
    [Guid("BFDBA53E-7E70-44F4-A3B6-6D65FE7C06EE")]
    public interface IOverlayObject
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        OverlayPoint[] GetPoints();
        /// <summary>
        /// Passes the whole OverlayPoint array in one call, the same shape GetPoints returns,
        /// rather than one point at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetPoints([In] OverlayPoint[] Point);
    }
}
