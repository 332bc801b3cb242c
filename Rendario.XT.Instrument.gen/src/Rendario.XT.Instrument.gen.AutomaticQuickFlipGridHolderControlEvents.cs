/*
 * Numbers five grid holder control events with the consecutive values 117 to 121, covering holder
 * list, state and controllability changes and the flip action's state and progress.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    public enum AutomaticQuickFlipGridHolderControlEvents {
        
        event_AutomaticQuickFlipGridHolderControl_GridHoldersChanged = 117,
        
        event_AutomaticQuickFlipGridHolderControl_GridHoldersStatesChanged = 118,
        
        event_AutomaticQuickFlipGridHolderControl_GridHoldersControllabilityInfoChanged = 119,
        
        event_AutomaticQuickFlipGridHolderControl_FlipGridHoldersToStateActionStateChanged = 120,
        
        event_AutomaticQuickFlipGridHolderControl_FlipGridHoldersToStateProgressChanged = 121,
    }
}
