namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Enumeration PadViewType.
    /// </summary>
    /// <remarks>
    /// The GUID for this enumeration is: {BBC605C8-51FF-49E2-9E57-385A664BD976}.
    /// </remarks>
    [System.Runtime.InteropServices.Guid("BBC605C8-51FF-49E2-9E57-385A664BD976")]
    public enum PadViewType
    {
        
        /// <summary>
        /// These values are passed to native code by number, so the order and the explicit values
        /// must not change.
        /// </summary>
        PadViewAcquiredSpectrum = 0,
        
        PadViewExtractedLine = 1,
        
        PadViewExtractedRegion = 2,
        
        /// <summary>
        /// Values 0 to 5 form the full range; a cast from an int outside it still compiles but has
        /// no named meaning.
        /// </summary>
        PadViewImages = 3,
        
        PadViewPhaseImages = 4,
        
        PadViewComponentImages = 5,
    }
}
