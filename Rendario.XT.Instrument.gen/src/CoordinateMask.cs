/*
 * Six single-bit axis flags, one per Coordinates field, combinable by OR: axis_x | axis_y is 3.
 */
namespace Rendario.XT.Instrument.gen {
    public enum CoordinateMask {
        
        axis_x = 1,
        
        axis_y = 2,
        
        axis_z = 4,
        
        axis_rx = 8,
        
        axis_ry = 16,
        
        axis_rz = 32,
    }
}
