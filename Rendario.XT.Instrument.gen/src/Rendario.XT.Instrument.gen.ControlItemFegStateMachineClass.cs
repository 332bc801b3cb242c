namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the field-emission state machine. Callers request a target state, and it is
    /// set at DispId 1.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemFegStateMachineEvents))]
    [ComImport()]
    [Guid("C72DA2F9-37E1-4A75-AE39-04197A8ED281")]
    public partial class ControlItemFegStateMachineClass : IControlItemFegStateMachine, ControlItemFegStateMachine, IControlItemFegStateMachineEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemFegStateMachine
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enFegStateMachineState enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
