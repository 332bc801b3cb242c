namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using Rendario.XT.Common.gen;
    
    
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("14D26FC1-E2F5-435C-890C-EA3E8A610C6E")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("Rendario.XT.Instrument.gen.IPlaInsertTypeModeEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class InstalledPLAControlClass : IControlItemInstalledPLAMode, InstalledPLAControl, IPlaInsertTypeModeEvents_Event {
        
        // Implement IControlItemInstalledPLAMode.SetTargetValue
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void SetTargetValue([System.Runtime.InteropServices.In()] enPla1InsertType State, [System.Runtime.InteropServices.In()] enCallType CallType = 0);
    }
}
