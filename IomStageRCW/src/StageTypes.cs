namespace IomStageRCW;

using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

/// <summary>
/// A stage position in the five stage axes. The server hands positions in and out as this
/// interface; a client builds one with StagePositionClass.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface StagePosition
{
    double x { get; set; }
    double y { get; set; }
    double z { get; set; }
    double a { get; set; }
    double b { get; set; }
}

/// <summary>
/// A stage velocity in the five stage axes, with the same members as a position.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface StageVelocity
{
    double x { get; set; }
    double y { get; set; }
    double z { get; set; }
    double a { get; set; }
    double b { get; set; }
}

/// <summary>
/// The value object a client fills and passes to Move, SafeMove and the piezo calls. It only
/// carries the five values, so it is created in process.
/// </summary>
[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
public class StagePositionClass : StagePosition
{
    public double x { get; set; }
    public double y { get; set; }
    public double z { get; set; }
    public double a { get; set; }
    public double b { get; set; }
}

[ClassInterface(ClassInterfaceType.None)]
[ComVisible(true)]
public class StageVelocityClass : StageVelocity
{
    public double x { get; set; }
    public double y { get; set; }
    public double z { get; set; }
    public double a { get; set; }
    public double b { get; set; }
}

/// <summary>
/// A specimen holder as the stage selects it.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface SpecimenHolder
{
    string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }

    enHolderType Type { get; }

    enHolderAxisType AxisType { get; }

    enHolderAxisMovement AxisMovement { get; }
}

/// <summary>
/// Calibration parameters of the compucentricity; no caller reads a member of them.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface CompucentricityCalibrationParameters
{
}

/// <summary>
/// The warnings that hold back a holder exchange; callers enumerate them as
/// ISpecimenHolderExchangeWarning.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
public interface ISpecimenHolderExchangeWarningCollection
{
    [DispId(-4)]
    [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalTypeRef = typeof(System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler))]
    IEnumerator GetEnumerator();
}

public enum enErrorStatus
{
}

public enum enLogPriority
{
}

/// <summary>
/// Outgoing interface of the specimen holder presence detection; the IID is the one its provider
/// looks up.
/// </summary>
[ComImport]
[Guid("471F68BF-3981-4B92-9429-F32B9F77F96E")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface ISpecimenHolderPresenceDetectionEvents
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void detectionResult([In] enDetectionResult result, [In, MarshalAs(UnmanagedType.BStr)] string details);
}

[ComVisible(false)]
public delegate void ISpecimenHolderPresenceDetectionEvents_detectionResultEventHandler([In] enDetectionResult result, [In, MarshalAs(UnmanagedType.BStr)] string details);

/// <summary>
/// The stage's state, position, piezo stage, axis parameters and specimen holder handling, which
/// the TEM layer reads from the stage besides the moves and holder commands of IStage.
/// </summary>
public partial class StageClass
{
    public virtual extern enStageState State { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    public virtual extern StagePosition Position { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    public virtual extern IPiezoStage PiezoStage { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern IStageAxisParams get_AxisParams([In] enStageAxis axis);

    public virtual extern SpecimenHolder SelectedSpecimenHolder { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

    public virtual extern object[] AvailableSpecimenHolders { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }

    public virtual extern object[] SelectableSpecimenHolders { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }

    public virtual extern bool IsHolderDetected { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    public virtual extern bool IsCableDetected { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    public virtual extern bool InSelectHolderState { [MethodImpl(MethodImplOptions.InternalCall)] get; }

    public virtual extern bool HolderInserted { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }

    public virtual extern bool CableConnected { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)][param: In] set; }
}
