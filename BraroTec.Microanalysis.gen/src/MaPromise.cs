// Interop declarations of the EDS engine type library that the first commit lacks: the promise the
// engine completes (IMaPromise, its coclass and coclass interface), the logger callback interface,
// the EDS exdir saver and the event interfaces of the three event sources.
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A promise handed to the engine's asynchronous calls; the engine fulfils or fails it, the caller
    /// waits on its Future.
    /// </summary>
    [ComImport, Guid("5C0A9E35-31B7-4F57-9C8D-3E0B7B5C2A11"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IMaPromise
    {
        /// <summary>
        /// Future is a separate MaFuture object. State changes are watched by subscribing to
        /// MaFutureStateChanged on it.
        /// </summary>
        MaFuture Future { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// Each read calls into the native object, so two reads in a row can return different
        /// states.
        /// </summary>
        MaPromiseState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        /// <summary>
        /// UnmanagedType.Struct marshals a VARIANT into object. An empty VARIANT arrives as null,
        /// and other values arrive boxed in the type that matches their VARIANT type.
        /// </summary>
        object ResultValue { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }
    }

    /// <summary>
    /// Combines the promise interface with its event interface. One reference can read the promise
    /// and subscribe to MaPromiseCancelRequested, and new MaPromise() creates a MaPromiseClass.
    /// </summary>
    [ComImport, Guid("5C0A9E35-31B7-4F57-9C8D-3E0B7B5C2A11"), CoClass(typeof(MaPromiseClass))]
    public interface MaPromise : IMaPromise, IMaPromiseEvents_Event
    {
    }

    /// <summary>
    /// ComSourceInterfaces names IMaPromiseEvents by full type name in a list ended by null
    /// characters. The name is resolved at run time, so renaming the interface or namespace breaks
    /// event hookup then, not at compile time.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("BraroTec.Microanalysis.gen.IMaPromiseEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("0E8D3C61-7A49-4C1B-B0C4-6A2F1D9E5B37")]
    [ComImport]
    public class MaPromiseClass : IMaPromise, MaPromise, IMaPromiseEvents_Event
    {
        public virtual extern MaFuture Future { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern MaPromiseState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }

        public virtual extern object ResultValue { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; }

        /// <summary>
        /// Subscribing goes through IMaPromiseEvents_EventProvider, as bound by
        /// IMaPromiseEvents_Event.
        /// </summary>
        public virtual extern event IMaPromiseEvents_MaPromiseCancelRequestedEventHandler MaPromiseCancelRequested;
    }

    /// <summary>
    /// Receives the engine's log messages once registered with ILoggerService.
    /// </summary>
    [ComImport, Guid("8F1C2B7E-5D43-4A9B-9E61-2C7D4B8A3F05"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ILogger
    {
        /// <summary>
        /// Each method takes the message as a BSTR. When a managed class implements ILogger, an
        /// exception it throws is turned into a failing HRESULT for the engine instead of crossing
        /// into native code.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Debug([In, MarshalAs(UnmanagedType.BStr)] string message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Info([In, MarshalAs(UnmanagedType.BStr)] string message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Warning([In, MarshalAs(UnmanagedType.BStr)] string message);

        [MethodImpl(MethodImplOptions.InternalCall)]
        void Error([In, MarshalAs(UnmanagedType.BStr)] string message);
    }

    /// <summary>
    /// Carries only an IID, so a reference can be held and cast but has no callable members.
    /// </summary>
    [ComImport, Guid("3B6E1F0A-9C2D-4E85-A7B3-1D5F8C0E6A92"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface EdsExdirSaver
    {
    }

    /// <summary>
    /// Binds MaFutureStateChanged to the IMaFutureEvents source interface and to the provider class
    /// that handles subscription. ComVisible(false) keeps this helper interface out of COM.
    /// </summary>
    [ComEventInterface(typeof(IMaFutureEvents), typeof(IMaFutureEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IMaFutureEvents_Event
    {
        event IMaFutureEvents_MaFutureStateChangedEventHandler MaFutureStateChanged;
    }

    /// <summary>
    /// Same binding for the promise's cancel-request event, which MaPromise and MaPromiseClass
    /// expose.
    /// </summary>
    [ComEventInterface(typeof(IMaPromiseEvents), typeof(IMaPromiseEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IMaPromiseEvents_Event
    {
        event IMaPromiseEvents_MaPromiseCancelRequestedEventHandler MaPromiseCancelRequested;
    }

    /// <summary>
    /// Same binding for PhaseEngineAnalysisDone, which the PhaseEngine coclass interface exposes.
    /// </summary>
    [ComEventInterface(typeof(IPhaseEngineEvents), typeof(IPhaseEngineEvents_EventProvider)), ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IPhaseEngineEvents_Event
    {
        event IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler PhaseEngineAnalysisDone;
    }

    internal sealed partial class IMaFutureEvents_EventProvider
    {
        /// <summary>
        /// Explicit implementation with no backing field: add and remove forward to the provider's
        /// add_MaFutureStateChanged and remove_MaFutureStateChanged.
        /// </summary>
        event IMaFutureEvents_MaFutureStateChangedEventHandler IMaFutureEvents_Event.MaFutureStateChanged
        {
            add { add_MaFutureStateChanged(value); }
            remove { remove_MaFutureStateChanged(value); }
        }
    }

    internal sealed partial class IMaPromiseEvents_EventProvider
    {
        /// <summary>
        /// Forwards MaPromiseCancelRequested subscriptions to the provider's add_ and remove_
        /// methods.
        /// </summary>
        event IMaPromiseEvents_MaPromiseCancelRequestedEventHandler IMaPromiseEvents_Event.MaPromiseCancelRequested
        {
            add { add_MaPromiseCancelRequested(value); }
            remove { remove_MaPromiseCancelRequested(value); }
        }
    }

    internal sealed partial class IPhaseEngineEvents_EventProvider
    {
        /// <summary>
        /// Forwards PhaseEngineAnalysisDone subscriptions to the provider's add_ and remove_
        /// methods.
        /// </summary>
        event IPhaseEngineEvents_PhaseEngineAnalysisDoneEventHandler IPhaseEngineEvents_Event.PhaseEngineAnalysisDone
        {
            add { add_PhaseEngineAnalysisDone(value); }
            remove { remove_PhaseEngineAnalysisDone(value); }
        }
    }
}
