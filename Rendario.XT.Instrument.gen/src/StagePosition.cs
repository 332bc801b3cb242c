using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     Defines the values that are needed to describe a stage position
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    public struct StagePosition
    {
        // Summary:
        //     The position itself
        public Coordinates Position;
        //
        // Summary:
        //     The type of the position coordinate system (stage, specimen)
        public CoordinateSystemType System;
        //
        // Summary:
        //     The Nav-Cam (or other) view of the Nav-Cam (or other) image that was selected
        //     when this position was recorded
        public NavigationViewType forView;
    }
}
