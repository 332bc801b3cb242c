namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the external transfer state of the loadlock. The value type is
    /// enLoadlockExternalExchange.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemExternalTransferStateEvents))]
    [ComImport()]
    [Guid("7BEE94D2-9656-426E-BE2B-08E5B3080842")]
    public partial class ControlItemExternalTransferStateClass : IControlItemExternalTransferState, ControlItemExternalTransferState, IControlItemExternalTransferStateEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemExternalTransferState
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enLoadlockExternalExchange State, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
