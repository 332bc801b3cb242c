/*
 * Declares an IDispatch-based event interface with one argument-free callback and a matching
 * managed delegate.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("4FDEDCD6-97B7-4B31-9254-F8C93A3E1BE9"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)
    ]
    [System.Reflection.DefaultMemberAttribute("MaPromiseCancelRequested")]
    public interface IMaPromiseEvents {

        /// <summary>
        /// DISPID 0 marks this as the default member, matching the DefaultMember attribute. The
        /// call carries no data about the request.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        void MaPromiseCancelRequested();
    }

    /// <summary>
    /// Kept out of COM. Its empty signature matches MaPromiseCancelRequested so a handler can be
    /// bound to it.
    /// </summary>
    [
        System.Runtime.InteropServices.ComVisible(false)
    ]
    public delegate void IMaPromiseEvents_MaPromiseCancelRequestedEventHandler();
}
