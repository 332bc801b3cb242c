/*
 * Declares the dispatch-only event sink through which the COM server reports logins, logouts,
 * user-level changes, session start and stop, users joining or leaving, and instrument lock
 * changes, plus one managed delegate per sink method with a matching parameter list. The server
 * calls sink methods by DispId through IDispatch, so each id, not the member order, selects the
 * method, and changing an id stops that event from reaching its handler. String arguments arrive
 * as BSTRs and flow inbound only. The delegates are hidden from COM and serve as the handler types
 * that subscribers attach.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Mirrors OnInstrumentLocked (DispId 8); the boolean is marshaled in the COM style, and
    /// LockedForMe distinguishes this client's lock from another's.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISessionEvents_OnInstrumentLockedEventHandler(bool LockedForMe, [MarshalAs(UnmanagedType.BStr)] string Description);

    [ComVisible(false)]
    public delegate void ISessionEvents_OnInstrumentUnlockedEventHandler();

    [ComVisible(false)]
    public delegate void ISessionEvents_OnSessionStartedEventHandler([MarshalAs(UnmanagedType.BStr), In] string UserName);

    [ComVisible(false)]
    public delegate void ISessionEvents_OnSessionStoppedEventHandler([MarshalAs(UnmanagedType.BStr), In] string UserName);

    [ComVisible(false)]
    public delegate void ISessionEvents_OnUserDisjoinedEventHandler();

    [ComVisible(false)]
    public delegate void ISessionEvents_OnUserJoinedEventHandler();

    [ComVisible(false)]
    public delegate void ISessionEvents_OnUserLevelChangedEventHandler([MarshalAs(UnmanagedType.BStr), In] string UserLevel);

    /// <summary>
    /// Mirrors OnUserLoggedIn (DispId 1): name first, level second, both as separate BSTRs.
    /// </summary>
    [ComVisible(false)]
    public delegate void ISessionEvents_OnUserLoggedInEventHandler([MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string UserLevel);

    [ComVisible(false)]
    public delegate void ISessionEvents_OnUserLoggedOutEventHandler();

    [Guid("042AB24C-3151-46F4-81C2-CED5B55DBE16"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISessionEvents
    {
        /// <summary>
        /// InternalCall means these members have no managed bodies; the runtime forwards each call
        /// to the COM object.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void OnUserLoggedIn([MarshalAs(UnmanagedType.BStr), In] string UserName, [MarshalAs(UnmanagedType.BStr), In] string UserLevel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void OnUserLoggedOut();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void OnUserLevelChanged([MarshalAs(UnmanagedType.BStr), In] string UserLevel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void OnSessionStarted([MarshalAs(UnmanagedType.BStr), In] string UserName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void OnSessionStopped([MarshalAs(UnmanagedType.BStr), In] string UserName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void OnUserJoined();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        void OnUserDisjoined();
        /// <summary>
        /// Description has no In attribute, but a by-value string parameter is marshaled inbound by
        /// default anyway.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void OnInstrumentLocked(bool LockedForMe, [MarshalAs(UnmanagedType.BStr)] string Description);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void OnInstrumentUnlocked();
    }
}
