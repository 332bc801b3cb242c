namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the pole tip control item. The target is set at DispId 1.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents))]
    [ComImport()]
    [Guid("8E96813D-4EDC-4111-8D01-2FF177CDAB0F")]
    public partial class ControlItemPoleTipClass : IControlItemPoleTip, ControlItemPoleTip, IControlItemPoleTipEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemPoleTip
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enPoleTip enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
