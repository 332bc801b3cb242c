/*
 * Declares the structs and enums used to exchange data with an unmanaged COM acquisition object
 * model. Each struct fixes its field order and packing with StructLayout so that it matches the
 * unmanaged layout. Strings, byte arrays and booleans are marshalled explicitly as BSTR, SAFEARRAY
 * and VARIANT_BOOL. Enum members count up from zero unless given an explicit value.
 */
namespace Iom4AcquisitionRCW
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("677236DD-F45F-45D0-9BF7-903F482B1A68")]
    [StructLayout(LayoutKind.Sequential, Pack=8, CharSet=CharSet.Ansi)]
    public struct ReferenceAcquisitionEdxAvailableSegment
    {
        public int segmentId;
        public int notAvailableCauseID;
        /// <summary>
        /// The explicit BSTR marshalling overrides the struct's Ansi char set, so the unmanaged
        /// side receives a length-prefixed COM string.
        /// </summary>
        [MarshalAs(UnmanagedType.BStr)]
        public string notAvailableReasonDescription;
    }

    [StructLayout(LayoutKind.Sequential, Pack=8, CharSet=CharSet.Ansi)]
    [Guid("3F8FA945-8848-47F6-8128-68D989ABF47A")]
    public struct ReferenceAcquisitionEDXPreconditions
    {
        public double maximumDeadTime;
        public int minimumOCR;
    }

    public enum ReferenceDataType
    {
        ReferenceDataType_Dark,
        ReferenceDataType_Gain,
        ReferenceDataType_GainAndOffset,
        ReferenceDataType_Linearization
    }

    public enum SegmentNotAvailableCause
    {
        NotAvailableCause_OK,
        NotAvailableCause_HighDeadTime,
        NotAvailableCause_LowCounts,
        NotAvailableCause_SegmentDisabled
    }

    public enum SimulatorFault
    {
        SimulatorFault_DeviceNotConnected
    }

    [Guid("92ECC0FF-479C-425C-850B-878F2AD75D79"), StructLayout(LayoutKind.Sequential, Pack=8, CharSet=CharSet.Ansi)]
    public struct Size2dDouble
    {
        public double width;
        public double height;
    }

    /// <summary>
    /// Pack=4 here, unlike the Pack=8 on Size2dDouble, changes nothing for two ints, which take 8
    /// bytes either way.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Ansi), Guid("C68C1AF2-FB0A-409E-9D3E-E1DDA9DEE2A1")]
    public struct Size2dInt
    {
        public int width;
        public int height;
    }

    public enum SystemBlankerShutters
    {
        SystemBlankerShutters_PreSpecimen,
        SystemBlankerShutters_PostSpecimen,
        /// <summary>
        /// The first two members take 0 and 1 implicitly, so these explicit values continue the
        /// sequence as 2 and 3.
        /// </summary>
        PostOnly = 2,
        PreAndPost = 3
    }

    public enum SystemHeatingSupportState
    {
        SystemHeatingSupportState_Unprepared,
        SystemHeatingSupportState_Preparing,
        SystemHeatingSupportState_Prepared,
        SystemHeatingSupportState_Recovering,
        SystemHeatingSupportState_Error
    }

    public enum TemperatureState
    {
        TemperatureState_Unknown,
        TemperatureState_RoomTemperature,
        TemperatureState_OperationalTemperature,
        TemperatureState_OptimalTemperature
    }

    public enum TransitionType
    {
        TransitionType_K,
        TransitionType_L,
        TransitionType_M
    }

    [StructLayout(LayoutKind.Sequential, Pack=4, CharSet=CharSet.Ansi)]
    public struct VirtualDetectorBitMask
    {
        public RectangleInt boundingBox;
        /// <summary>
        /// Marshalled as a SAFEARRAY of unsigned bytes, so the array carries its own length across
        /// the boundary.
        /// </summary>
        [MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_UI1)]
        public byte[] bitMap;
    }

    public enum enObjectModelErrorCodes
    {
        /// <summary>
        /// As hex this is 0x80040200: the failure bit, the interface facility (4) and code 0x200.
        /// Each following member adds one, up to 0x80040208.
        /// </summary>
        E_NOT_OPERATIONAL = -2147220992,
        E_ACQ_IN_PROGRESS = -2147220991,
        E_DEVICE_PROTECTION = -2147220990,
        E_ABORTED = -2147220989,
        E_INVALID_STATE = -2147220988,
        E_RECORDING_CACHE_FULL = -2147220987,
        E_REFERENCE_IMAGE_MISSING = -2147220986,
        E_NOT_SUPPORTED = -2147220985,
        E_INCOMPLETE_SETTINGS = -2147220984
    }

    [Guid("75813B2C-547D-4DF2-BE6B-0C8F1F23065C"), StructLayout(LayoutKind.Sequential, Pack=8, CharSet=CharSet.Ansi)]
    public struct factorStateInformation
    {
        /// <summary>
        /// VARIANT_BOOL is two bytes wide with true as -1, which affects the offsets of the fields
        /// that follow.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isDefault;
        public double HighTension;
        public DateTime time;
    }

    [Guid("DD072A19-81A9-4794-934F-C0AC4EB8992C"), StructLayout(LayoutKind.Sequential, Pack=8, CharSet=CharSet.Ansi)]
    public struct gainStateKeyValuePair
    {
        /// <summary>
        /// This struct has the same fields and layout as factorStateInformation, and its DateTime
        /// likewise crosses as an OLE Automation date.
        /// </summary>
        [MarshalAs(UnmanagedType.VariantBool)]
        public bool isDefault;
        public double HighTension;
        public DateTime time;
    }
}
