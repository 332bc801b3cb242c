/*
 * Coordinate system kinds as distinct powers of two from 1 to 128, so values can be OR-ed; no
 * member is 0, the value of an unset field.
 */
namespace Rendario.XT.Instrument.gen {
    public enum CoordinateSystemType {
        
        CoordinateSystemType_Raw = 1,
        
        CoordinateSystemType_Holder = 2,
        
        CoordinateSystemType_Specimen = 4,
        
        CoordinateSystemType_Integrated = 8,
        
        CoordinateSystemType_Mapped = 16,
        
        CoordinateSystemType_Holder_Unlinked = 32,
        
        CoordinateSystemType_Specimen_Unlinked = 64,
        
        CoordinateSystemType_Integrated_Unlinked = 128,
    }
}
