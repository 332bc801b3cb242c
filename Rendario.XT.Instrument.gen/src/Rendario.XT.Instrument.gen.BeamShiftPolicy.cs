/*
 * Chooses no beam shift (0), preferring beam shift without reset (1), or preferring beam shift or
 * reset (2).
 */
namespace Rendario.XT.Instrument.gen {
    
    
    public enum BeamShiftPolicy {
        
        enBeamShiftPolicy_NoBeamShift = 0,
        
        enBeamShiftPolicy_PreferBeamShiftNeverReset = 1,
        
        enBeamShiftPolicy_PreferBeamShiftOrReset = 2,
    }
}
