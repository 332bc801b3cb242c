using System;
using System.Runtime.InteropServices;

namespace BrimeNia {
    
    /// <summary>
    /// The integrated vibration isolation system; its state changes arrive through IIVISEvents.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IIVIS {
        
        enIVISState State { [return: ComAliasName("BrimeNia.enIVISState")] get; }
    }
}
