/*
 * Declares the dispatch-only sink through which the COM side reports the newly active rod as a
 * BSTR name at dispatch id 300, or signals at dispatch id 301 that the available rods changed.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComVisible(false)]
    public delegate void ICompustageActiveRodEvents_AvailableRodsChangedEventHandler();

    [Guid("64AD3325-93D2-451B-840B-016DC3366F65")]
    [InterfaceType((short)2)]
    [TypeLibType(4096)]
    [ComImport]
    public interface ICompustageActiveRodEvents
    {
        [DispId(300)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActiveRodChanged([In] [MarshalAs(UnmanagedType.BStr)] string ActiveRod);

        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void AvailableRodsChanged();
    }
}
