namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    // Types of the xT server's object model that the files of this library name and no file declares,
    // written from their callers. The IIDs and enumeration values are not in the files: the
    // interfaces are plain (not ComImport) and carry only the members the files use.

    /// <summary>
    /// Base of the detector interfaces (ICDEM, ISED, ISICD ... derive from it; the detector
    /// coclasses list it; IImageDataSource.AttachDetector takes one).
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IDetector
    {
    }

    /// <summary>
    /// Segmented detectors (QuadBSDClass, STEM3Class); the segment transaction calls are on
    /// ISegmentedDetector2.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface ISegmentedDetector
    {
    }

    /// <summary>
    /// Second interface of QuadBSDClass: its four segments and the segment settings.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IQuadBSD2
    {
        Segment A { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Segment b { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Segment C { [return: MarshalAs(UnmanagedType.Interface)] get; }
        Segment D { [return: MarshalAs(UnmanagedType.Interface)] get; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetSegmentsSettings([In] int[] SegmentsSetting);
    }

    /// <summary>
    /// A detector segment (IQuadBSD2.A ... D, ISTEM3_2.BF, DF and the indexer); it raises the
    /// segment events that ISegmentEvents_EventProvider serves.
    /// </summary>
    public interface Segment : ISegmentEvents_Event
    {
    }

    /// <summary>
    /// Strategy of a stage move, given to Move, MoveByOffset, CompucentricFlip and
    /// IsTransitionAllowed; CreateDefaultMoveStrategy returns one.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMoveStrategy
    {
    }

    /// <summary>
    /// Strategy of stage jogging, given to StartJogging and StartRelativeJogging;
    /// CreateDefaultJoggingStrategy returns one.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IJoggingStrategy
    {
    }

    /// <summary>
    /// Restriction geometries that IRestrictionGeometryFactory creates.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHyperCubeRestrictionGeometry : IRestrictionGeometry
    {
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHyperCylindricRestrictionGeometry : IRestrictionGeometry
    {
    }

    /// <summary>
    /// Spectrum metadata that CoColorSemEdsSource returns and CoColorSemEmsaUtils takes.
    /// </summary>
    public interface CoColorSemSpectrumMetadata
    {
    }

    /// <summary>
    /// Dynamic spectrum information that CoColorSemEdsSource.GetSpectrumDynamicInfo returns.
    /// </summary>
    public interface CoColorSemSpectrumDynamicInfo
    {
    }

    /// <summary>
    /// A copy of an acquired image (IImageSource.GetImageCopy, the IImageCollection items).
    /// </summary>
    public interface PersistableImage
    {
    }

    /// <summary>
    /// An entry of the message list (IMessageList.get_ItemByID).
    /// </summary>
    public interface MessageEntry
    {
    }

    /// <summary>
    /// The entry management of MessageListClass.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IMessageListManagement
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddMessageEntry([In] enMessageListEntryType Type, [In, MarshalAs(UnmanagedType.BStr)] string SourceName, [In, MarshalAs(UnmanagedType.BStr)] string InterfaceName, [In, MarshalAs(UnmanagedType.Error)] int hr, [In, MarshalAs(UnmanagedType.BStr)] string Description);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RetractMessageEntry([In] int nID);
        [MethodImpl(MethodImplOptions.InternalCall)]
        int AddLocalizedMessageEntry([In] enMessageListEntryType Type, [In, MarshalAs(UnmanagedType.BStr)] string originatorKey, [In, MarshalAs(UnmanagedType.BStr)] string messageKey, [In, MarshalAs(UnmanagedType.Error)] int hr);
    }

    /// <summary>
    /// Memento sections of the options and the view (IAlexMementoOptions.EasyLift,
    /// IAlexMementoView.StdDevHistogram).
    /// </summary>
    public interface IAlexMementoEasyLift : Rendario.XT.Common.gen.IMementoSection
    {
    }

    public interface IAlexMementoStdDevHistogram : Rendario.XT.Common.gen.IMementoSection
    {
    }

    /// <summary>
    /// State of the fluorescence microscope navigation (GetState, OnStateChanged); its values are
    /// not in the files.
    /// </summary>
    public enum FluorescenceMicroscopeNavigationState
    {
    }

    /// <summary>
    /// Homing state of the fluorescence microscope (GetHomingState, OnHomingStateChanged); its
    /// values are not in the files.
    /// </summary>
    public enum FluorescenceMicroscopeHomingState
    {
    }

    /// <summary>
    /// Second interface of RetractableDetectorClass; the class holds no members beyond its other
    /// interfaces.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IRetractableDetector2
    {
    }
}
