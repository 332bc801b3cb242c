/*
 * Wraps a COM control item for dynamic contrast mode. SetTargetValue requests a new
 * enDynamicContrastMode value, and its CallType falls back to the enCallType value 0 when omitted.
 * The IControlItem members report the item's name and type, whether it is controllable, changing
 * or abortable, its timing values, and an event-rate limit. Every member is extern and forwarded
 * by the runtime to the COM instance, and change notifications come through
 * IControlItemDynamicContrastModeEvents.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemDynamicContrastModeEvents))]
    [ComImport()]
    [Guid("DF0EDD08-5253-4FD3-BBE2-CB416F3524A9")]
    public partial class ControlItemDynamicContrastModeClass : IControlItemDynamicContrastMode, ControlItemDynamicContrastMode, IControlItemDynamicContrastModeEvents_Event, Rendario.XT.Common.gen.IControlItem
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemDynamicContrastMode
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enDynamicContrastMode enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
        
        /// <summary>
        /// The name arrives as a BSTR and is converted to a managed string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetName();
        
        /// <summary>
        /// This GetType hides Object.GetType, so on a variable typed as this class it returns
        /// enControlItemType. A call through an object reference still returns System.Type.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern Rendario.XT.Common.gen.enControlItemType GetType();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsControllable();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsChanging();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAbortable();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern int GetMaximumNumberOfEvents();
        
        /// <summary>
        /// The parameter name states the limit as a count of events per second.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetMaximumNumberOfEvents([In] int NumberOfEventsPerSecond);
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetExpectedChangeTime();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern double GetTimeOutTime();
        
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void Abort();
    }
}
