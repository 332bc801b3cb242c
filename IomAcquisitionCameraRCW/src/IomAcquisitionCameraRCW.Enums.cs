/*
 * Defines integer-backed enumerations that name the modes, locations, states, file formats and
 * codes exchanged with the camera acquisition interfaces. Two pairs overlap. enCameraLocation and
 * enCmosProtectorState repeat the names and values 0 to 3 of two numbered enums and add values 4
 * to 7. An integer cast between each pair therefore keeps the shared members aligned.
 */
namespace IomAcquisitionCameraRCW {
    using System.Runtime.CompilerServices;
    using IomAcquisitionCoreRCW;
    using IomAcquisitionScanRCW;


    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0009
    {

        CameraFilterMode_Off = 0,

        CameraFilterMode_Average = 1,

        CameraFilterMode_Integrate = 2,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0010
    {

        enCameraLocation_WideAngle = 0,

        enCameraLocation_BottomMounted = 1,

        enCameraLocation_EnergyFilter = 2,

        enCameraLocation_FluorescentScreen = 3,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0000_0000_0011
    {

        CameraTemperatureControlState_Unknown = 0,

        CameraTemperatureControlState_Off = 1,

        CameraTemperatureControlState_Cooling = 2,

        CameraTemperatureControlState_AtOperatingTemperature = 3,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0091_0001
    {

        CameraRecordingTaskState_Idle = 0,

        CameraRecordingTaskState_PreRecording = 1,

        CameraRecordingTaskState_Recording = 2,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0093_0001
    {

        NonEmbeddedCameraState_Idle = 0,

        NonEmbeddedCameraState_Active = 1,
    }

    /// <summary>
    /// The error, warning and informational enums each start at 0, so one integer means different
    /// things across them. A raw value is readable only together with the enum it came from.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0102_0001
    {

        CameraDetector2Error_Vacuum_OpenVacuumSeal = 0,

        CameraDetector2Error_Vacuum_CloseVacuumSeal = 1,

        CameraDetector2Error_Camera_WaterLeak = 2,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0102_0002
    {

        CameraDetector2Warning_Cooling_OperatingTemperatureNotReached = 0,

        CameraDetector2Warning_Cooling_Unstable = 1,

        CameraDetector2Warning_Cooling_WaterFlow = 2,

        CameraDetector2Warning_Frozen_Cooling_System = 3,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0102_0003
    {

        CameraDetector2Informational_OverdoseDetected = 0,
    }

    /// <summary>
    /// MRC_STACKED and TIFF_LZW come after DM4, so ordering by value does not group the MRC or TIFF
    /// variants together.
    /// </summary>
    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0128_0001
    {

        ImageFileFormat_MRC = 0,

        ImageFileFormat_TIFF = 1,

        ImageFileFormat_DM4 = 2,

        ImageFileFormat_MRC_STACKED = 3,

        ImageFileFormat_TIFF_LZW = 4,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0128_0002
    {

        GardatraDoseFractionsDataFormat_Uncorrected = 0,

        GardatraDoseFractionsDataFormat_UncorrectedPacked = 1,

        GardatraDoseFractionsDataFormat_Corrected = 2,
    }

    public enum __MIDL___MIDL_itf_IomAcquisitionCamera_0001_0168_0001
    {

        enCmosProtState_Off = 0,

        enCmosProtState_DoseOk = 1,

        enCmosProtState_ForcedBlankOn = 2,

        enCmosProtState_Error = 3,
    }

    public enum enCameraLocation
    {

        enCameraLocation_WideAngle = 0,

        enCameraLocation_BottomMounted = 1,

        enCameraLocation_EnergyFilter = 2,

        enCameraLocation_FluorescentScreen = 3,
        /// <summary>
        /// Values from 4 up exist only in this enum, so casting one to the numbered location enum
        /// gives a value outside its declared members.
        /// </summary>
        enCameraLocation_BottomMount = 4,
        enCameraLocation_DirectDetector = 5,
        enCameraLocation_EntryLens = 6,
        enCameraLocation_TopMount = 7
    }

    public enum enCmosProtectorState
    {

        enCmosProtState_Off = 0,

        enCmosProtState_DoseOk = 1,

        enCmosProtState_ForcedBlankOn = 2,

        enCmosProtState_Error = 3,
        /// <summary>
        /// From 4 up the members use the enCmosProtectorState_ prefix, while 0 to 3 keep
        /// enCmosProtState_. Both prefixes belong to this one enum.
        /// </summary>
        enCmosProtectorState_Closed = 4,
        enCmosProtectorState_Diagnostics = 5,
        enCmosProtectorState_Moving = 6,
        enCmosProtectorState_Opened = 7
    }

    public enum enObjectModelCameraErrorCodes
    {
        /// <summary>
        /// The value is negative, so its top bit is set, which marks a failure when read as a COM
        /// HRESULT. Compare it with a call's result as a signed 32-bit integer.
        /// </summary>
        E_CAMERA_RECORDING_CACHE_FULL = -2147090432,
    }
}
