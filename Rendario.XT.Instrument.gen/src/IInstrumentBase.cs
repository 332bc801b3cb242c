/*
 * Forms the base contract for working with an instrument. Clients register with ClientConnect and
 * ClientDisconnect, lock and unlock it with InstrumentLock and InstrumentUnlock, and query its
 * state and the current lock holder. GetObject fetches named server objects. The interface is
 * dual, so DispIds and member order both belong to the contract.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("98E278FD-B37C-44DA-A9F9-59A2339EA228")]
    [TypeLibType(((short)(4160)))]
    public interface IInstrumentBase
    {
        
        [DispId(1)]
        enInstrumentState State
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// InstrumentLock and InstrumentUnlock form a pair, and IsLockedBy reports the holder as a
        /// string.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InstrumentLock();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InstrumentUnlock();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string IsLockedBy();
        
        /// <summary>
        /// ClientConnect sends a user name plus an enClientType. ClientDisconnect takes no
        /// arguments.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClientConnect(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string UserName, 
                    [In()] enClientType ClientType);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ClientDisconnect();
        
        /// <summary>
        /// The result arrives as an IDispatch typed as object, so callers must cast it to a
        /// specific interface or late-bind. The server decides which names are valid.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string Name);
    }
}
