/*
 * Declares the managed side of an energy filter that lives in a COM server. It has three parts: an
 * enum of causes why the filter is not operational, a struct laid out for native marshaling of an
 * operational status, and a ComImport class whose members have no managed bodies. Creating
 * EnergyFilter2Class activates the COM class with the given GUID, and the runtime routes every
 * extern member to the matching COM interface method. Strings, arrays and objects are converted at
 * that boundary by the MarshalAs rules on each member.
 */
namespace IOM
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Defines values for EFNotOperationalCause.
    public enum EFNotOperationalCause
    {
        // Energy filter is operational.
        EFNotOperationalCause_Operational = 0,

        // Generic, unspecified not operational problem.
        EFNotOperationalCause_NotOperational = 1,

        // There's no (correct) connection to the energy filter. Probably the wrong
        // selection in a connection dropdown menu, or the cables are not connected.
        EFNotOperationalCause_NoConnection = 2,

        // The vacuum level is not sufficient to communicate with the energy filter.
        EFNotOperationalCause_VacuumLevel = 3,

        // The energy filter has not reached its operational temperature.
        EFNotOperationalCause_NotAtOperationalTemperature = 4,

        // The energy filter is not calibrated.
        EFNotOperationalCause_NotCalibrated = 5,

        // A hardware failure is preventing the energy filter to become operational.
        EFNotOperationalCause_HardwareFailure = 6,

        // There is a mismatch between the hardware and the configuration on the hard
        // disk.
        EFNotOperationalCause_ConfigurationMismatch = 7,

        //  There is no valid license for the EFTEM option.
        EFNotOperationalCause_NoLicense = 8,

        // Operation is disabled in preparation for a column heating cycle.
        EFNotOperationalCause_DisabledForHeatingCycle = 9,
    }

    // Structure representing the energy filter's operational status.
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct EFOperationalStatusInfo
    {
        /// <summary>
        /// Marshaled as VARIANT_BOOL, a 2-byte value where -1 means true and 0 false, not as a
        /// 4-byte Win32 BOOL. With sequential layout and Pack=8, this field sits at offset 0, the
        /// int at 4 and the BSTR pointer at 8. That gives a 16-byte struct on 64-bit and 12 bytes
        /// on 32-bit.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isOperational;

        /// <summary>
        /// Held as a plain int rather than EFNotOperationalCause, so compare it after a cast. In a
        /// default-initialised struct this is 0, the Operational value, while isOperational is
        /// false.
        /// </summary>
        public int notOperationalCauseID;

        /// <summary>
        /// Marshaled as a BSTR pointer, so the native side sees a length-prefixed COM string and
        /// not a char array.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string notOperationalCauseDescription;
    }


    [ComSourceInterfaces(
        "IOM.IEnergyFilterEvents4" + "\0" +
        "IOM.IEnergyFilterEvents2" + "\0" +
        "IOM.IEnergyFilterEvents3" + "\0" + "\0")]
    [Guid("CB0AF991-9109-4C07-AE55-93F079E6B669")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public partial class EnergyFilter2Class : IEnergyFilter3,
                                      IOM.EnergyFilter2,
                                      IEnergyFilterEvents4_Event,
                                      IEnergyFilter2
                                      // IEnergyFilterEvents2_Event and IEnergyFilterEvents3_Event left out: their events carry the names of IEnergyFilterEvents4_Event with other delegate types, which C# cannot declare twice on one class
    {
        /// <summary>
        /// InternalCall with MethodCodeType.Runtime means the runtime supplies the body, forwarding
        /// to the COM object. Being public and virtual, this serves the interfaces whose
        /// IsAvailable is implemented implicitly, separate from the explicit IEnergyFilter2 one
        /// below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern bool IsAvailable (
        );

        /// <summary>
        /// The ComAliasName keeps the COM type name of the parameter, while the value itself
        /// crosses as the enum's underlying integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartSetMode(
            [In, ComAliasName("IOM.EnergyFilterMode")] EnergyFilterMode EnergyFilterMode
        );

        /// <summary>
        /// Takes no arguments. Whatever it waits on is tracked inside the COM object, not in this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitSetMode(
        );

        /// <summary>
        /// The dispersion is passed as a COM interface pointer. An object that the marshaler cannot
        /// expose as IEnergyFilterDispersion2 fails at the call boundary.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartSetDispersion(
            [In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterDispersion2 pIEnergyFilterDispersion
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitSetDispersion(
        );

        /// <summary>
        /// Same pattern as StartSetDispersion, with the magnification passed as an
        /// IEnergyFilterMagnification2 interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void StartSetMagnification(
            [In, MarshalAs(UnmanagedType.Interface)] IEnergyFilterMagnification2 pIMagnification
        );

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitSetMagnification(
        );

        /// <summary>
        /// Public counterpart of the explicit IEnergyFilter2.WaitForHighTensionEnergyShiftSettled
        /// at the end of the class. Both forward to the runtime.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void WaitForHighTensionEnergyShiftSettled(
        );

        /// <summary>
        /// Explicit interface members like this are reachable only through a reference typed as
        /// IEnergyFilter2, not through an EnergyFilter2Class variable. The name comes back as a
        /// BSTR converted to a managed string.
        /// </summary>
        extern string IEnergyFilter2.Name
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Separate from the public IsAvailable: a caller holding IEnergyFilter2 lands here, one
        /// holding the class lands on the public method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern bool IEnergyFilter2.IsAvailable();

        /// <summary>
        /// Returned as a SAFEARRAY of 32-bit integers (VT_I4), which the marshaler turns into a
        /// managed EnergyFilterMode array.
        /// </summary>
        extern EnergyFilterMode[] IEnergyFilter2.SupportedModes
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_I4)]
            get;
        }

        /// <summary>
        /// Returns a COM collection object, not a managed copy, so reads go back to the server.
        /// </summary>
        extern IEnergyFilterDispersionCollection2 IEnergyFilter2.SupportedDispersions
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern IEnergyFilterApertureCollection2 IEnergyFilter2.SupportedApertures
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read and write both pass an interface pointer. The setter's In attribute means the
        /// argument is only sent, not copied back.
        /// </summary>
        extern IEnergyFilterAperture2 IEnergyFilter2.Aperture
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            // Hands the aperture object to the COM server as an interface pointer.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        extern IEnergyFilterSlit2 IEnergyFilter2.Slit
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern bool IEnergyFilter2.SupportsIlluminateDetectorUniformly
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Unlike SupportsIlluminateDetectorUniformly, which is read-only, this flag also has a
        /// setter that sends a bool by value.
        /// </summary>
        extern bool IEnergyFilter2.IlluminateDetectorUniformly
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        extern bool IEnergyFilter2.SupportsPrismEnergyShift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// The range comes back as a COM interface object, so it is read through that interface
        /// rather than as a struct copy.
        /// </summary>
        extern Rendario.Common.gen.RangeFloat IEnergyFilter2.PrismEnergyShiftRange
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// A double set by value. No range check happens on the managed side, so any limit is left
        /// to the server; PrismEnergyShiftRange reports the range.
        /// </summary>
        extern double IEnergyFilter2.PrismEnergyShift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        extern bool IEnergyFilter2.SupportsHighTensionEnergyShift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        extern Rendario.Common.gen.RangeFloat IEnergyFilter2.HighTensionEnergyShiftRange
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Same shape as PrismEnergyShift, with its range given by HighTensionEnergyShiftRange and
        /// availability by HighTensionEnergyShiftIsAvailable.
        /// </summary>
        extern double IEnergyFilter2.HighTensionEnergyShift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In]
            set;
        }

        extern IEnergyFilterDriftTubeSettingCollection2 IEnergyFilter2.DriftTubeSettings
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read and written as an interface pointer to a drift tube setting object.
        /// </summary>
        extern EnergyFilterDriftTubeSetting2 IEnergyFilter2.ActiveDriftTubeSetting
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [param: In, MarshalAs(UnmanagedType.Interface)]
            set;
        }

        /// <summary>
        /// Read-only double with no setter, so it can only be changed through the individual shift
        /// properties.
        /// </summary>
        extern double IEnergyFilter2.TotalEnergyShift
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Returns the calibration as a COM interface object.
        /// </summary>
        extern EnergyFilterZeroLossPeakCalibration2 IEnergyFilter2.ZeroLossPeakCalibration
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        extern IEnergyFilterMagnificationCollection2 IEnergyFilter2.SupportedMagnifications
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// Read-only flag, distinct from SupportsHighTensionEnergyShift, both answered by the COM
        /// server.
        /// </summary>
        extern bool IEnergyFilter2.HighTensionEnergyShiftIsAvailable
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Explicit IEnergyFilter2 version of the wait. It is the target when the object is used
        /// through that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        extern void IEnergyFilter2.WaitForHighTensionEnergyShiftSettled();
    }
}
