namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for a generic mode control item. The value is of type enGenericMode.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents))]
    [ComImport()]
    [Guid("D5B0A547-DB74-4936-B57D-FD0AD28C8FBD")]
    public partial class ControlItemGenericModeClass : IControlItemGenericMode, ControlItemGenericMode, IControlItemGenericModeEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemGenericMode
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enGenericMode enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
