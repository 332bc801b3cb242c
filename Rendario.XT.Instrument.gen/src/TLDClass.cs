using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TLDClass wraps the coclass TLD. TLD object may be created by calling
    //     new as well as by calling the CreateInstance method of the System.Type object
    //     which represents this coclass. This interface class configures the TLD detector.
    [Guid("96F231B1-3C61-49CD-8B61-5CAC9EADA64D")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class TLDClass : ITLD, TLD, IDetectorEvents_Event, IDetector
    {
        // Summary:
        //     Gets the current scintillator voltage and its limits in the specified control
        //     items. If TLD scintillator voltage control is read only (not changeable) all
        //     control items are null.
        //
        // Parameters:
        //   Scintillator:
        //     Control item for setting, getting and watching the scintillator voltage
        [DispId(20)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ScintillatorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);

        // Summary:
        //     Retrieves the current suction tube voltage of the TLD in volts. If no suction
        //     tube exists all control items are set to null.
        //
        // Parameters:
        //   SuctionTube:
        //     The current suction tube voltage and limits of the detector
        [DispId(21)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SuctionTubeVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat SuctionTube);

        // Summary:
        //     Returns the default suction tube voltage used by service if no authorized
        //     value was returned.
        //
        // Parameters:
        //   DefaultSuctionTube:
        //     Default suction tube voltage in volt
        [DispId(22)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DefaultSuctionTubeVoltage(out double DefaultSuctionTube);

        // Summary:
        //     Retrieves the current mirror electrode voltage and its limits in the specified
        //     control item If control is read only (not changeable) the control item is
        //     null.
        //
        // Parameters:
        //   Mirror:
        //     Control item for setting, getting and watching the mirror electrode voltage
        [DispId(23)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void MirrorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Mirror);

        // Summary:
        //     Returns the default mirror electrode voltage used by service if no authorized
        //     value is returned.
        //
        // Parameters:
        //   DefaultMirror:
        //     Default mirror electrode voltage in volt
        [DispId(24)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DefaultMirrorVoltage(out double DefaultMirror);
    }
}
