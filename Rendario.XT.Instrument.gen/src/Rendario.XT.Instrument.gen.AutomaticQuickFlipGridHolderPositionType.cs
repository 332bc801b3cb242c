/*
 * Lists four grid holder position kinds, 0 to 3: aligned and default, each with an approach and a
 * final position.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    public enum AutomaticQuickFlipGridHolderPositionType {
        
        AutomaticQuickFlipGridHolderPositionType_AlignedApproach = 0,
        
        AutomaticQuickFlipGridHolderPositionType_AlignedFinal = 1,
        
        AutomaticQuickFlipGridHolderPositionType_DefaultApproach = 2,
        
        AutomaticQuickFlipGridHolderPositionType_DefaultFinal = 3,
    }
}
