/*
 * Defines three link states: 0 is unlinked, 1 is linked and 2 is recommended to link.
 */
namespace Rendario.XT.Instrument.gen {
    public enum LinkingZtoWorkingDistanceState {
        
        LinkingZtoWorkingDistanceState_Unlinked = 0,
        
        LinkingZtoWorkingDistanceState_Linked = 1,
        
        LinkingZtoWorkingDistanceState_RecommendedToLink = 2,
    }
}
