/*
 * Pairs minimum and maximum position limits with the coordinate system and navigation view they
 * apply to, in sequential native layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;




    [StructLayout(LayoutKind.Sequential)]
    public struct AllowedPositionRange {
        public PositionLimit minimum;
        
        public PositionLimit maximum;
        
        public Rendario.XT.Instrument.gen.CoordinateSystemType coordinateSystem;
        
        public Rendario.XT.Instrument.gen.NavigationViewType forView;
    }
}
