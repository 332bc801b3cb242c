/*
 * Declares a dispatch-only event interface for an image request, carrying channel, scan connection
 * index and a description. A delegate with identical parameters lets .NET handlers subscribe.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// The parameter types and BStr marshaling must match OnImageRequestSynchronousEvent one to
    /// one.
    /// </summary>
    [ComVisible(false)]
    public delegate void IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler(
                [In()] int nAcquisitionChannel, 
                [In()] int nScanConnectionIndex, 
                [In()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
    
    [ComImport()]
    [Guid("6BC9C2EB-5D0B-4A48-9F81-CF724F8B7CA0")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IImageSimulator3Events
    {
        
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnImageRequestSynchronousEvent(
                    [In()] int nAcquisitionChannel, 
                    [In()] int nScanConnectionIndex, 
                    [In()] [MarshalAs(UnmanagedType.BStr)] string sDescription);
    }
}
