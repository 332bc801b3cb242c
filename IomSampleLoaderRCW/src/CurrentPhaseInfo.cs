/*
 * Defines the value struct that phase queries and ActionPhaseChanged carry across COM.
 */
namespace IomSampleLoaderRCW {
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Sequential layout with Pack=4 puts the three ints at offsets 0, 4 and 8, matching the native
    /// struct field for field.
    /// </summary>
    [Guid("0404329A-E625-4659-BB9C-4D091C609877")]
    [StructLayout(LayoutKind.Sequential, Pack=4)]
    public struct CurrentPhaseInfo {
        public int phaseIndex;
        public int estimatedRemainingTime;
        public int elapsedTime;
    }
}
