/*
 * Delegate with the same x and y parameters as OnPositionChanged.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void ISpotModeSettingsEvents_OnPositionChangedEventHandler([In] double x, [In] double y);
}
