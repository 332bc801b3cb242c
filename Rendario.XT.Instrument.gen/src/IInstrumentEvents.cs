/*
 * Declares the dispatch-only event sink for instrument notifications: state changes, lock and
 * unlock, and client connect and disconnect, each naming the client as a string. InterfaceType 2
 * means the server calls these through IDispatch by DispId. DispIds 1 to 5 must stay matched to
 * the type library, while method order is not part of the contract.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComImport()]
    [Guid("3449B51F-3651-4A8A-BE7F-F2A993078273")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IInstrumentEvents
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnStateChanged([In()] enInstrumentState State);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLocked([In()] [MarshalAs(UnmanagedType.BStr)] string Client);
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnUnlocked([In()] [MarshalAs(UnmanagedType.BStr)] string Client);
        
        /// <summary>
        /// OnClientConnect is the only notification that also carries an enClientType, matching the
        /// ClientType argument of IInstrumentBase.ClientConnect.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnClientConnect(
                    [In()] [MarshalAs(UnmanagedType.BStr)] string Client, 
                    [In()] enClientType ClientType);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnClientDisconnect([In()] [MarshalAs(UnmanagedType.BStr)] string Client);
    }
}
