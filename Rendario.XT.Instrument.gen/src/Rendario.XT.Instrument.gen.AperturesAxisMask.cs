/*
 * Selects aperture axes; AperturesXYAxis (3) equals AperturesXAxis (1) OR AperturesYAxis (2).
 */
namespace Rendario.XT.Instrument.gen {
    
    
    public enum AperturesAxisMask {
        
        AperturesXAxis = 1,
        
        AperturesYAxis = 2,
        
        AperturesXYAxis = 3,
    }
}
