namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for holder presence. The value type is enTransferObjectPresence.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemHolderPresenceStateEvents))]
    [ComImport()]
    [Guid("812158D0-EF5E-49D6-87E7-29575D448E13")]
    public partial class ControlItemHolderPresenceStateClass : IControlItemHolderPresenceState, ControlItemHolderPresenceState, IControlItemHolderPresenceStateEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemHolderPresenceState
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enTransferObjectPresence State, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
