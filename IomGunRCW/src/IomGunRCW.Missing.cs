namespace IomGunRCW {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Version 2 of the field emission gun readouts: the beam current, where the gun supports
    /// measuring it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFieldEmissionGunReadouts2 {
        
        bool IsBeamCurrentSupported { get; }
        
        double BeamCurrent { get; }
    }
    
    /// <summary>
    /// The STEM cooling of the gun. No caller uses a member of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IStemCooling {
    }
}
