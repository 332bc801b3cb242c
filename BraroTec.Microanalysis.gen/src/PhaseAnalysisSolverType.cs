namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Enumeration PhaseAnalysisSolverType.
    /// </summary>
    /// <remarks>
    /// The GUID for this enumeration is: {91B7B14E-92A0-48F6-B6BD-29EBC5DC1B51}.
    /// </remarks>
    [System.Runtime.InteropServices.Guid("91B7B14E-92A0-48F6-B6BD-29EBC5DC1B51")]
    public enum PhaseAnalysisSolverType
    {
        
        /// <summary>
        /// Solver values are sent to the engine as ints and must keep these exact numbers.
        /// </summary>
        PhaseAnalysisSolverCcipca = 0,
        
        PhaseAnalysisSolverSpectra = 1,
        
        PhaseAnalysisSolverEigen = 2,
        
        /// <summary>
        /// The valid range is 0 to 3.
        /// </summary>
        PhaseAnalysisSolverSpectraEigen = 3,
    }
}
