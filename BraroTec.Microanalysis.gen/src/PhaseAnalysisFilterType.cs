namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    
    // -------------------------------
    // definitions
    // -------------------------------
    
    /// <summary>
    /// Enumeration PhaseAnalysisFilterType.
    /// </summary>
    /// <remarks>
    /// The GUID for this enumeration is: {9A9B1787-2359-45B9-8103-DC73FA998F8E}.
    /// </remarks>
    [System.Runtime.InteropServices.Guid("9A9B1787-2359-45B9-8103-DC73FA998F8E")]
    public enum PhaseAnalysisFilterType
    {
        
        /// <summary>
        /// Filter values are passed to native code by number and must match the type library.
        /// </summary>
        PhaseAnalysisFilterNone = 0,
        
        PhaseAnalysisFilterMean = 1,
        
        PhaseAnalysisFilterMedian = 2,
        
        /// <summary>
        /// Values run from 0 to 3; other casts reach native code unnamed.
        /// </summary>
        PhaseAnalysisFilterBilateral = 3,
    }
}
