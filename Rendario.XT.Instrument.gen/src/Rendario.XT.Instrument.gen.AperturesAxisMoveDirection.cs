/*
 * Gives the direction of an aperture axis move: negative is 0 and positive is 1.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    public enum AperturesAxisMoveDirection {
        
        AperturesNegativeDirection = 0,
        
        AperturesPositiveDirection = 1,
    }
}
