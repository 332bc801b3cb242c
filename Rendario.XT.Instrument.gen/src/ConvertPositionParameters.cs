/*
 * Argument record for converting a position between coordinate systems and views; Sequential
 * layout ties native offsets to field order, so reordering fields changes them.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;

    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct ConvertPositionParameters {
        public Coordinates fromPosition;
        public CoordinateSystemType fromCoordinates;
        public NavigationViewType fromView;
        public CoordinateSystemType toCoordinates;
        public NavigationViewType toView;
    }
}
