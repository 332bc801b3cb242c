namespace IomAcquisitionCameraRCW
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// How the frames of one exposure are split into dose fractions. A context hands out one of
    /// the two kinds below.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IFractionationType
    {
    }

    /// <summary>
    /// Fractions of equal size; only their number is set.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IEquidistantFractionation : IFractionationType
    {
        int NumberOfFractions { get; [param: In] set; }
    }

    /// <summary>
    /// Fractions given one by one as frame ranges, each from begin (zero based) to end
    /// (exclusive).
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVaridistantFractionation : IFractionationType
    {
        IFrameRangeCollection Fractions { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    /// <summary>
    /// Where and how the dose fractions of a Gardatra camera are stored.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IGardatraDoseFractionsStorageParameters
    {
        string Path { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        string FileNamePrefix { [return: MarshalAs(UnmanagedType.BStr)] get; [param: In, MarshalAs(UnmanagedType.BStr)] set; }

        ImageFileFormat FileFormat { get; [param: In] set; }

        GardatraDoseFractionsDataFormat DataFormat { get; [param: In] set; }

        uint SaveReferenceImages { get; [param: In] set; }
    }

    public interface GardatraDoseFractionsStorageParameters : IGardatraDoseFractionsStorageParameters
    {
    }

    /// <summary>
    /// Carries only the settings, so a client creates it in process.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class GardatraDoseFractionsStorageParametersClass : GardatraDoseFractionsStorageParameters
    {
        public string Path { get; set; }

        public string FileNamePrefix { get; set; }

        public ImageFileFormat FileFormat { get; set; }

        public GardatraDoseFractionsDataFormat DataFormat { get; set; }

        public uint SaveReferenceImages { get; set; }
    }

    /// <summary>
    /// Whether dark and gain reference images are acquired and stored with an acquisition.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IReferenceImageSettings
    {
        bool AcquireDarkReferenceImage { get; [param: In] set; }

        bool AcquireGainReferenceImage { get; [param: In] set; }

        bool StoreDarkReferenceImage { get; [param: In] set; }

        bool StoreGainReferenceImage { get; [param: In] set; }
    }

    public interface ReferenceImageSettings : IReferenceImageSettings
    {
    }

    /// <summary>
    /// Carries only the four flags, so a client creates it in process.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    public class ReferenceImageSettingsClass : ReferenceImageSettings
    {
        public bool AcquireDarkReferenceImage { get; set; }

        public bool AcquireGainReferenceImage { get; set; }

        public bool StoreDarkReferenceImage { get; set; }

        public bool StoreGainReferenceImage { get; set; }
    }

    /// <summary>
    /// The recording context a camera recording task runs with. No caller reads a member of it.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraRecordingContext
    {
    }

    /// <summary>
    /// Exposure and frame time settings a camera creates. No caller reads a member of them.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraExposureAndFrameTimeSettings
    {
    }

    /// <summary>
    /// The temperature control of a camera. No caller uses a member of it; its state changes
    /// arrive through ICameraTemperatureControlEvents.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ICameraTemperatureControl
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface CameraTemperatureControl : ICameraTemperatureControl, ICameraTemperatureControlEvents_Event
    {
    }
}

namespace IomAcquisitionCameraRCW
{
    using System.Runtime.CompilerServices;
    using IomAcquisitionCoreRCW;

    /// <summary>
    /// The task state every task carries through ITaskBase.
    /// </summary>
    public partial class CameraTaskClass
    {
        public virtual extern TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class CameraRecordingTaskClass
    {
        public virtual extern TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }

    public partial class CameraAcquisitionAndPreviewTaskClass
    {
        public virtual extern TaskState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }
    }
}
