/*
 * Four stage states numbered 0 to 3, so a default-initialized CompustageState reads as
 * CompustageState_Uninitialized.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.CustomMarshalers;
    
    
    public enum CompustageState
    {
        
        CompustageState_Uninitialized = 0,
        
        CompustageState_Ready = 1,

        CompustageState_Moving = 2,

        CompustageState_Error = 3,
    }
}
