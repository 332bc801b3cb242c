/*
 * Names seven aperture motion profiles, numbered 0 to 6, ending with the lower and lowest velocity
 * profiles.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    public enum AperturesMotionProfile {
        
        AperturesDefaultProfile = 0,
        
        AperturesHomeProfile = 1,
        
        AperturesSafeProfile = 2,
        
        AperturesAlignProfile = 3,
        
        AperturesXferTestProfile = 4,
        
        AperturesLowerVelocityProfile = 5,
        
        AperturesLowestVelocityProfile = 6,
    }
}
