/*
 * Declares the outgoing event interface of an image data source and one matching delegate for each
 * of its seven notifications. InterfaceType 2 makes the interface dispatch-only, so the server
 * fires events by DispId through IDispatch rather than by vtable slot, and those ids must match
 * the type library. Each delegate mirrors one method's parameters so that .NET subscribers can
 * attach handlers.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnAttachedImageChangedEventHandler();
    
    /// <summary>
    /// IsControllable and IsStartable arrive as int, while IsDriftCorrected is a bool. Keep each
    /// delegate's parameter type identical to its interface method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnControllableChangedEventHandler([In()] int IsControllable);
    
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler([In()] bool IsDriftCorrected);
    
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnStartableChangedEventHandler([In()] int IsStartable);
    
    [ComVisible(false)]
    public delegate void IImageDataSourceEvents_OnStateChangedEventHandler([In()] enDataSourceState State);
    
    [ComImport()]
    [Guid("CB8AD475-87BF-40DE-AF1A-90229F5830A9")]
    [InterfaceType(((short)(2)))]
    [TypeLibType(((short)(4096)))]
    public interface IImageDataSourceEvents
    {
        
        /// <summary>
        /// Only OnStateChanged and the three flag notifications carry a value. The
        /// attached-detector, detector-application and attached-image notifications pass no
        /// arguments.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnStateChanged([In()] enDataSourceState State);
        
        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAttachedDetectorChanged();
        
        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDetectorApplicationChanged();
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAttachedImageChanged();
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnControllableChanged([In()] int IsControllable);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnStartableChanged([In()] int IsStartable);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnDriftCorrectedChanged([In()] bool IsDriftCorrected);
    }
}
