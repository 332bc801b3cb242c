/*
 * Declares an IUnknown-based COM interface with no IDispatch and three calls named for a begin,
 * commit and rollback of segment changes. The interface itself enforces no call order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("ad74323e-59be-4135-af56-f015bcc3367f"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface ISegmentedDetector2
    {
        /// <summary>
        /// With no DispIds, binding is purely by vtable slot, so these three methods must keep
        /// their declared order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void BeginSegmentTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void CommitSegmentTransaction();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void RollbackSegmentTransaction();
    }
}
