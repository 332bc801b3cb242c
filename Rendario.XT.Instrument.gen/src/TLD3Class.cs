using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    // Summary:
    //     The class TLD3Class wraps the coclass TLD3. TLD3 object may be created by calling
    //     new as well as by calling the CreateInstance method of the System.Type object
    //     which represents this coclass.
    [Guid("02A2A833-0461-4381-AE8D-24DBFA421B8C")]
    [ComSourceInterfaces("Rendario.XT.Instrument.gen.IDetectorEvents\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class TLD3Class : ITLD3, TLD3, IDetectorEvents_Event, ITLD, IDetector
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

        // Summary:
        //     Retrieves the current stage bias voltage in volts. If no stage bias voltage
        //     exists all control items are set to null.
        //
        // Parameters:
        //   StageBias:
        //     The current stage bias voltage and limits of the detector
        [DispId(30)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void StageBiasVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat StageBias);

        // Summary:
        //     Returns the default stage bias voltage used by service if no authorized value
        //     was returned.
        //
        // Parameters:
        //   DefaultStageBias:
        //     Default stage bias voltage in volt
        [DispId(31)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DefaultStageBiasVoltage(out double DefaultStageBias);
        //
        // Summary:
        //     Gets the current scintillator voltage and its limits in the specified control
        //     items. If TLD scintillator voltage control is read only (not changeable) all
        //     control items are null.
        //
        // Parameters:
        //   Scintillator:
        //     Control item for setting, getting and watching the scintillator voltage
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITLD.ScintillatorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Scintillator);
        //
        // Summary:
        //     Retrieves the current suction tube voltage of the TLD in volts. If no suction
        //     tube exists all control items are set to null.
        //
        // Parameters:
        //   SuctionTube:
        //     The current suction tube voltage and limits of the detector
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITLD.SuctionTubeVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat SuctionTube);
        //
        // Summary:
        //     Returns the default suction tube voltage used by service if no authorized
        //     value was returned.
        //
        // Parameters:
        //   DefaultSuctionTube:
        //     Default suction tube voltage in volt
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITLD.DefaultSuctionTubeVoltage(out double DefaultSuctionTube);
        //
        // Summary:
        //     Retrieves the current mirror electrode voltage and its limits in the specified
        //     control item If control is read only (not changeable) the control item is
        //     null.
        //
        // Parameters:
        //   Mirror:
        //     Control item for setting, getting and watching the mirror electrode voltage
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITLD.MirrorVoltage([MarshalAs(UnmanagedType.Interface)] out ControlItemFloat Mirror);
        //
        // Summary:
        //     Returns the default mirror electrode voltage used by service if no authorized
        //     value is returned.
        //
        // Parameters:
        //   DefaultMirror:
        //     Default mirror electrode voltage in volt
        [MethodImpl(MethodImplOptions.InternalCall)]
        extern void ITLD.DefaultMirrorVoltage(out double DefaultMirror);
    }
}
