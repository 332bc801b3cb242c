namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the field-emission forced start type. The target defaults to call type value
    /// 0.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemFegForcedStartTypeEvents))]
    [ComImport()]
    [Guid("6B2D27DD-7FCE-4B2D-B71F-2F12917C008A")]
    public partial class ControlItemFegForcedStartTypeClass : IControlItemFegForcedStartType, ControlItemFegForcedStartType, IControlItemFegForcedStartTypeEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemFegForcedStartType
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enFegForcedStartType enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
