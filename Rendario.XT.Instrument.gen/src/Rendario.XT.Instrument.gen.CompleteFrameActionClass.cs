/*
 * Lets managed code drive a complete-frame action exposed by a COM coclass, identified by the GUID
 * above. It can start, start with a frame count, abort and cancel the action, and read its status
 * through IAction. Every member is extern with a runtime-provided implementation, so each call is
 * forwarded to the COM object and no managed logic runs here. Events arrive through the
 * IActionEvents source interface. The public Start, Abort and Cancel are separate declarations
 * from their explicit IAction counterparts, and the interface used to hold the object decides
 * which set a call reaches.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Common.gen.IActionEvents))]
    [ComImport()]
    [Guid("B9AD0D0A-BDC5-4EC0-8AC5-F4CED711C3E0")]
    public partial class CompleteFrameActionClass : ICompleteFrameAction, CompleteFrameAction, IActionEvents_Event, Rendario.XT.Common.gen.IAction
    {
        
        // Methods of Rendario.XT.Instrument.gen.CompleteFrameAction
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Start([In] Rendario.XT.Common.gen.enCallType CallType);
        
        /// <summary>
        /// Dispatch id 5 is how late-bound callers reach Abort, so changing the DispId breaks them
        /// even though early-bound calls keep working.
        /// </summary>
        [DispId(5)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Abort();
        
        /// <summary>
        /// IAction reports IsCancellable and IsAbortable separately, so the cancel and abort paths
        /// each have their own availability flag.
        /// </summary>
        [DispId(6)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Cancel();
        
        /// <summary>
        /// StartEx puts FrameCount ahead of CallType and has no counterpart on IAction, so it is
        /// reachable only through the class or its own interfaces.
        /// </summary>
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartEx([In] int FrameCount, [In] Rendario.XT.Common.gen.enCallType CallType);
        
        // Methods of Rendario.XT.Common.gen.IAction
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void Rendario.XT.Common.gen.IAction.Start([In] Rendario.XT.Common.gen.enCallType CallType);
        
        /// <summary>
        /// This property and the other explicit IAction members are visible only when the object is
        /// referenced as IAction, not as CompleteFrameActionClass.
        /// </summary>
        extern bool Rendario.XT.Common.gen.IAction.IsStartable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool Rendario.XT.Common.gen.IAction.IsCancellable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern bool Rendario.XT.Common.gen.IAction.IsAbortable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void Rendario.XT.Common.gen.IAction.Abort();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void Rendario.XT.Common.gen.IAction.Cancel();
        
        /// <summary>
        /// The BSTR returned by the COM object is converted to a managed string by the marshaler.
        /// </summary>
        extern string Rendario.XT.Common.gen.IAction.Name
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern Rendario.XT.Common.gen.enActionState Rendario.XT.Common.gen.IAction.State
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// Conditions and Parameters are marshaled as COM interface pointers, so callers receive
        /// COM-backed objects of the Common.gen types.
        /// </summary>
        extern Rendario.XT.Common.gen.Conditions Rendario.XT.Common.gen.IAction.Conditions
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern Rendario.XT.Common.gen.Parameters Rendario.XT.Common.gen.IAction.Parameters
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double Rendario.XT.Common.gen.IAction.TimeOutTime
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern double Rendario.XT.Common.gen.IAction.ExpectedExecutionTime
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        extern int Rendario.XT.Common.gen.IAction.Progress
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }
        
        /// <summary>
        /// MaximumEventsPerSecond has a setter and no getter, so the current limit cannot be read
        /// back through IAction.
        /// </summary>
        extern int Rendario.XT.Common.gen.IAction.MaximumEventsPerSecond
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }
    }
}
