namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the detector-type control item. Like the other control items, it has one
    /// setter at DispId 1.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents))]
    [ComImport()]
    [Guid("4974392C-C739-4256-8772-299F706C67B0")]
    public partial class ControlItemDetectorTypeClass : IControlItemDetectorType, ControlItemDetectorType, IControlItemDetectorTypeEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemDetectorType
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enDetectorType enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
