/*
 * Declares handler signatures for IR detector notifications: one parameterless handler for
 * background-correction changes and three that take a bool IsEnabled. ComVisible(false) keeps
 * these delegates out of any type library exported from this assembly.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [ComVisible(false)]
    public delegate void IIRDetectorEvents_OnBackgroundCorrectionChangedEventHandler();
    
    [ComVisible(false)]
    public delegate void IIRDetectorEvents_OnBackgroundCorrectionStateChangedEventHandler([In()] bool IsEnabled);
    
    [ComVisible(false)]
    public delegate void IIRDetectorEvents_OnIRDetectorAutoContrastContinuousChangedEventHandler([In()] bool IsEnabled);
    
    [ComVisible(false)]
    public delegate void IIRDetectorEvents_OnIRDetectorAutoContrastEnableChangedEventHandler([In()] bool IsEnabled);
}
