namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Structure PhaseEngineAnalysisInfo.
    /// </summary>
    /// <remarks>
    /// The GUID for this structure is: {e8b71f38-732c-11ee-b962-0242ac120002}.
    /// </remarks>
    [System.Runtime.InteropServices.Guid("E8B71F38-732C-11EE-B962-0242AC120002")]
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct PhaseEngineAnalysisInfo
    {
        /// <summary>
        /// Structure field as specified in metadata.
        /// Member of PhaseEngineAnalysisInfo
        /// </summary>
        public uint InitialSpectraAnalysisCount;
        
        /// <summary>
        /// Structure field as specified in metadata.
        /// Member of PhaseEngineAnalysisInfo
        /// </summary>
        public uint ComponentsAnalysisCount;
        
        /// <summary>
        /// Structure field as specified in metadata.
        /// Member of PhaseEngineAnalysisInfo
        /// </summary>
        public uint PhasesAnalysisCount;
    }
}

namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Enumeration PhaseEngineAnalysisType.
    /// </summary>
    /// <remarks>
    /// The GUID for this enumeration is: {5B62C458-EFF5-11ED-A05B-0242AC120003}.
    /// </remarks>
    [System.Runtime.InteropServices.Guid("5B62C458-EFF5-11ED-A05B-0242AC120003")]
    public enum PhaseEngineAnalysisType
    {
        
        /// <summary>
        /// The numeric values must match the native enumeration, because they cross COM as ints.
        /// </summary>
        PhaseEngineAnalysisFull = 0,
        
        PhaseEngineAnalysisPhases = 1,
        
        PhaseEngineAnalysisEmpty = 2,
        
        /// <summary>
        /// Analysis results travel by number, so Error must stay 3; adding members in the middle
        /// would shift meanings.
        /// </summary>
        PhaseEngineAnalysisError = 3,
    }
}
