/*
 * Pairs coordinate boundaries with a mask naming which axes are limited.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct PositionLimit
    {
        public Coordinates boundaries;
        public CoordinateMask limitedAxes;
    }
}
