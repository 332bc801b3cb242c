/*
 * Declares an IDispatch-based event interface with one callback that takes no arguments, plus a
 * matching delegate type for managed handlers.
 */
namespace BraroTec.Microanalysis.gen {
    using System;

    [
        System.Runtime.InteropServices.ComImport(),
        System.Runtime.InteropServices.Guid("A9343546-E312-4547-BB30-695B9FCB3CAC"),
        System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable),
        System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)
    ]
    [System.Reflection.DefaultMemberAttribute("MaFutureStateChanged")]
    public interface IMaFutureEvents {

        /// <summary>
        /// DISPID 0 makes this the default member, which agrees with the DefaultMember attribute on
        /// the interface. The call carries no data, so a handler must read any new state from
        /// elsewhere.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispId(0)]
        void MaFutureStateChanged();
    }

    /// <summary>
    /// Hidden from COM. Its empty signature matches MaFutureStateChanged so a handler can be bound
    /// to it.
    /// </summary>
    [
        System.Runtime.InteropServices.ComVisible(false)
    ]
    public delegate void IMaFutureEvents_MaFutureStateChangedEventHandler();
}
