/*
 * Holds lowerBound and upperBound as a pair of doubles in sequential native layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;




    [StructLayout(LayoutKind.Sequential)]
    public struct AperturesRange {
        
        public double lowerBound;
        
        public double upperBound;
    }
}
