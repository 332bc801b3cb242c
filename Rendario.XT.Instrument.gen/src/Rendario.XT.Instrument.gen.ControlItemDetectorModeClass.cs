namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the detector-mode control item. The target is set through the single method
    /// at DispId 1.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents))]
    [ComImport()]
    [Guid("1EC9678D-6710-4FED-B60C-F62A44B61817")]
    public partial class ControlItemDetectorModeClass : IControlItemDetectorMode, ControlItemDetectorMode, IControlItemDetectorModeEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemDetectorMode
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enDetectorMode enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
