/*
 * Names three consecutive event codes, 273 to 275, for linking-state, linking-allowed and
 * flip-allowed changes.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices.CustomMarshalers;

    public enum CompustageNavigationEvents
    {
        
        event_Compustage_LinkingStateChanged = 273,
        
        event_Compustage_LinkingAllowedChanged = 274,

        event_Compustage_CompucentricFlipAllowedChanged = 275,
    }
}
