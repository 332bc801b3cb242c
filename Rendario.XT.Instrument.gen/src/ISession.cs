/*
 * Declares the dual COM interface for a client's session with the instrument. It covers signing in
 * and out, starting, stopping, joining and leaving a session, locking the instrument with a
 * description and releasing it, and exchanging startup notifications. The names pair the calls as
 * Login/Logout, StartSession/StopSession, Join/Disjoin, LockInstrument/UnlockInstrument and
 * NotifyClientStartup/NotifyClientStop, but the interface itself enforces no order.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("66b3511f-0bad-4113-b5c2-52d04daf4c8a"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ISession
    {
        /// <summary>
        /// Both strings are marshalled as BSTRs.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Login([In, MarshalAs(UnmanagedType.BStr)] string UserName, [In, MarshalAs(UnmanagedType.BStr)] string Password);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Logout();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        void StartSession();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        void StopSession();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(9)]
        void Join();
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Disjoin();
        /// <summary>
        /// The description travels as a BSTR with the lock request; UnlockInstrument takes no
        /// arguments.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void LockInstrument([In, MarshalAs(UnmanagedType.BStr)] string Description);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        void UnlockInstrument();
        /// <summary>
        /// The server address and port both come back as plain 32-bit ints, not as strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x11)]
        void QueryStartupNotifyServer(out int serverIP, out int serverPort);
        /// <summary>
        /// The client cookie is passed as two 32-bit ints. If they are the halves of one 64-bit
        /// value v, as the names say, a caller passes (int)v and (int)(v &gt;&gt; 32), so v =
        /// 0x0000000500000007 gives 7 and 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        void NotifyClientStartup([In] int clientNetworkCookieLowDWord, [In] int clientNetworkCookieHighDWord, [In, MarshalAs(UnmanagedType.BStr)] string clientProcessName, [In, MarshalAs(UnmanagedType.BStr)] string clientRemoteMachineName);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x13)]
        void NotifyClientStop();
    }
}
