/*
 * Three rod states numbered 0 to 2, so a default-initialized value reads as
 * CompustageRodState_Unloaded.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    public enum CompustageRodState
    {
        
        CompustageRodState_Unloaded = 0,
        
        CompustageRodState_InAirlock = 1,
        
        CompustageRodState_Loaded = 2,
    }
}
