/*
 * Declares an IUnknown-bound COM interface for image tracking, moving to a target, and choosing
 * the active stage.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    
    
    [ComImport()]
    [Guid("050DCD83-FFD4-4D9F-80C3-274E40FDB5B5")]
    [InterfaceType(((short)(1)))]
    [TypeLibType(((short)(256)))]
    public interface IPositioningExtendedControl {
        
        void ImageTrackZ([In()] double Speed);
        
        void ImageTrack([In()] ref ImagePos Position);
        
        void Move([In()] ref Position Target, [In()] int Flags, out Position ActualTarget, out float ExpectedTimeInSeconds, out int Limited);
        
        /// <summary>
        /// Callers that omit MoveToCenter pass true, because the default value is compiled into the
        /// call site.
        /// </summary>
        void SetActiveStage([In()] enStageType stage, [In()] bool MoveToCenter = true);
    }
}
