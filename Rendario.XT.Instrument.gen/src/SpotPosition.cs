using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     This structure specifies the position of the spot in primary scanning direction.
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct SpotPosition
    {
        // Summary:
        //     Abscissa coordinate
        public double x;
        //
        // Summary:
        //     Ordinate coordinate
        public double y;
    }
}
