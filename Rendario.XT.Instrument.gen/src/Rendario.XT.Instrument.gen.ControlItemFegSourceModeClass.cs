namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the field-emission source mode. The target is set at DispId 1.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemFegSourceModeEvents))]
    [ComImport()]
    [Guid("7F92747D-F9BD-4FC0-AD20-C669034C5664")]
    public partial class ControlItemFegSourceModeClass : IControlItemFegSourceMode, ControlItemFegSourceMode, IControlItemFegSourceModeEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemFegSourceMode
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enFegSourceMode enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
