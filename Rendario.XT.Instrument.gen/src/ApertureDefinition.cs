/*
 * Describes one aperture by an index, an ApertureType string marshaled as a BSTR, and two
 * diameters, in sequential native layout.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;



    [StructLayout(LayoutKind.Sequential)]
    [Guid("15FCF89F-3B99-4283-A342-66104673F8E3")]
    public struct ApertureDefinition {
        public int Index;
        
        [MarshalAs(UnmanagedType.BStr)]
        public string ApertureType;
        
        public double PrimaryDiameter;
        
        public double SecondaryDiameter;
    }
}
