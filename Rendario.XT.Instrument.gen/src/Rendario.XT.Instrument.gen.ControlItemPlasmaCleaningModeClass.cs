namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    /// <summary>
    /// COM wrapper for the plasma cleaning mode. The target is set at DispId 1.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(Rendario.XT.Instrument.gen.IControlItemPlasmaCleaningModeEvents))]
    [ComImport()]
    [Guid("94768CC2-AC8A-4EA1-9A9E-40AEBCE1F41C")]
    public partial class ControlItemPlasmaCleaningModeClass : IControlItemPlasmaCleaningMode, ControlItemPlasmaCleaningMode, IControlItemPlasmaCleaningModeEvents_Event
    {
        
        // Methods of Rendario.XT.Instrument.gen.ControlItemPlasmaCleaningMode
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetTargetValue([In] enPlasmaCleaningMode enState, [In] Rendario.XT.Common.gen.enCallType CallType = ((Rendario.XT.Common.gen.enCallType)(0)));
    }
}
