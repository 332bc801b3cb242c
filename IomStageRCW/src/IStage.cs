/*
 * Declares the main COM stage interface: it covers moves of masked axes, per-axis jogging and
 * moves with a set speed, an alpha wobbler and holder selection and flip-flop, and it also exposes
 * read-only state such as position, detection flags and holder lists. The interface derives from
 * IUnknown, so each member binds to a vtable slot by its declaration order, and inserting or
 * reordering members shifts every later slot. Nothing here uses PreserveSig, so a failing HRESULT
 * is thrown as an exception.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("A313334A-23F6-4DE3-8FA3-B7098435D25C")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IStage
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SafeMove(
        [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
        [In] int axisMask
    );

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Move(
        [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
        [In] int axisMask
    );

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartJoggingAxis([In, ComAliasName("IomStageRCW.enStageAxis")] enStageAxis ax, [In] double speed);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StopJoggingAxis([In, ComAliasName("IomStageRCW.enStageAxis")] enStageAxis ax);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartAlphaWobbler([In] double amplitude);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StopAlphaWobbler();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SelectHolder([In, ComAliasName("IomStageRCW.enHolderType")] enHolderType HolderType);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void FlipFlop([In, ComAliasName("IomStageRCW.enFlipFlopState")] enFlipFlopState flipFlopState);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void SelectSpecimenHolder([In, MarshalAs(UnmanagedType.Interface)] SpecimenHolder pVal);

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    StagePosition MeasurePosition();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Enable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Disable();

    /// <summary>
    /// Unlike Move, this takes a single enStageAxis and a speed instead of an axis mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void MoveWithSpeed(
        [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
        [In, ComAliasName("IomStageRCW.enStageAxis")] enStageAxis axis,
        [In] double speed
    );

    // Read by the TEM layer besides the commands above.
    enStageState State { get; }
    StagePosition Position { [return: MarshalAs(UnmanagedType.Interface)] get; }
    IPiezoStage PiezoStage { [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// The per-axis parameters are read through a method that takes an enStageAxis, because C# has
    /// no named indexed properties.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    IStageAxisParams get_AxisParams([In] enStageAxis axis);
    SpecimenHolder SelectedSpecimenHolder { [return: MarshalAs(UnmanagedType.Interface)] get; }
    /// <summary>
    /// Both holder lists arrive as SAFEARRAYs of IUnknown, so each element is an object wrapping a
    /// COM pointer that callers cast to the interface they need.
    /// </summary>
    object[] AvailableSpecimenHolders { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }
    object[] SelectableSpecimenHolders { [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN)] get; }
    bool IsHolderDetected { get; }
    bool IsCableDetected { get; }
    bool InSelectHolderState { get; }
    /// <summary>
    /// These two flags are the only writable members, and the value passed to each setter is
    /// marshaled inward only.
    /// </summary>
    bool HolderInserted { get; [param: In] set; }
    bool CableConnected { get; [param: In] set; }
}
