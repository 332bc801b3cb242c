/*
 * Wraps a COM control item for scan mode. SetTargetValue requests a new enScanMode value, and its
 * CallType defaults to the enCallType value 0 when not supplied. The IControlItem members expose
 * the item's name and type, whether it is controllable, changing or abortable, its expected change
 * and timeout times, and an event-rate limit. Every member is extern and forwarded by the runtime
 * to the COM instance, and change notifications come through IControlItemScanModeEvents.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemScanModeEvents))]
    [ComImport()]
    [Guid("B2C55821-7ACF-40D8-823B-593D2C16855E")]
    public partial class ControlItemScanModeClass : IControlItemScanMode, ControlItemScanMode, IControlItemScanModeEvents_Event, Rendario.XT.Common.gen.IControlItem
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemScanMode
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enScanMode enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
        
        /// <summary>
        /// The COM object returns the name as a BSTR, which the marshaler turns into a managed
        /// string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern string GetName();
        
        /// <summary>
        /// Declared without override, this GetType hides Object.GetType. Through a
        /// ControlItemScanModeClass variable it yields enControlItemType, while through an object
        /// reference it still yields System.Type.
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
        /// As its parameter name says, the limit is a count of events per second.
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
