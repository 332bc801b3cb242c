using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class SpotModeSettingsClass wraps the coclass SpotModeSettings. SpotModeSettings
    //     object may be created by calling new as well as by calling the CreateInstance
    //     method of the System.Type object which represents this coclass.
    [Guid("8160A37F-5D5A-4805-B4F2-8B4387FDE8FA")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.ISpotModeSettingsEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class SpotModeSettingsClass : ISpotModeSettings, SpotModeSettings, ISpotModeSettingsEvents_Event
    {
        //
        // Summary:
        //     Returns the x - and y -coordinate of the spot position.
        //
        // Parameters:
        //   x:
        //     Abscissa coordinate
        //
        //   y:
        //     Ordinate coordinate
        [DispId(9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void GetPosition(out double x, out double y);
        //
        // Summary:
        //     Sets the x- and y-coordinate of the spot position.
        //
        // Parameters:
        //   x:
        //     abscissa coordinate
        //
        //   y:
        //     ordinate coordinate
        [DispId(10)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetPosition([In] double x, [In] double y);
    }
}
