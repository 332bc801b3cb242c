/*
 * Wraps a COM piezo stage that can be switched on, switched off and queried, reports its setpoint,
 * position range and jog velocity as StagePosition and StageVelocity objects, and starts, stops
 * and waits on motion for the axes picked by an int axis mask. The interface derives from
 * IUnknown, so each member binds to a vtable slot by its declaration order, and reordering members
 * would send calls to the wrong slot. None of the members is marked PreserveSig, so a failing
 * HRESULT from the server surfaces as an exception.
 */
namespace IomStageRCW;

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

[ComImport]
[Guid("B35A5302-0ADE-4A4A-9653-375EA9FA523F")]
[TypeLibType(TypeLibTypeFlags.FOleAutomation)]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
public interface IPiezoStage
{
    [MethodImpl(MethodImplOptions.InternalCall)]
    void Enable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Disable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsEnabled();

    [DispId(4)]
    StagePosition Setpoint
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Both limits come back through out parameters as new StagePosition objects, and nothing is
    /// read from the caller.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void GetPositionRange(
        [MarshalAs(UnmanagedType.Interface)] out StagePosition ppPositionMin,
        [MarshalAs(UnmanagedType.Interface)] out StagePosition ppPositionMax
    );

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartGotoRel(
        [In] int axisMask,
        [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
        [In, MarshalAs(UnmanagedType.Interface)] StageVelocity pVelocity
    );

    [MethodImpl(MethodImplOptions.InternalCall)]
    void StartJog(
        [In] int axisMask,
        [In, MarshalAs(UnmanagedType.Interface)] StageVelocity pVelocity
    );

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Stop([In] int axisMask);

    /// <summary>
    /// The timeout is passed to the server as a plain double, with no conversion on this side.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitMoveCompleted([In] int axisMask, [In] double timeout);

    [MethodImpl(MethodImplOptions.InternalCall)]
    void ResetPosition(
        [In] int axisMask,
        [In, MarshalAs(UnmanagedType.Interface)] StagePosition pPosition,
        [In, MarshalAs(UnmanagedType.Interface)] StageVelocity pVelocity
    );

    [DispId(11)]
    StageVelocity JogVelocity
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        get;
    }

    /// <summary>
    /// Unlike the motion calls, these two take a single axis value instead of a mask.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    void SetHighResolution([In] int axis, [In] bool Enable);

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsHighResolutionOn([In] int axis);
}
