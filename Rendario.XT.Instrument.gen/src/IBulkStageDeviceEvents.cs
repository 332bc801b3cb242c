/*
 * Dispatch-only event interface for bulk stage changes, with one delegate type per callback whose
 * signature matches it. It reports the new BulkStageState, updated homed, locked or homeable axis
 * masks, whether homing is in progress, and homing progress as an int. Calls arrive by DispId 1
 * through 6, so those numbers must stay fixed.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("31E5BA8E-B6B2-43D4-8726-6D433DA12934")]
    [InterfaceType(2)]
    [TypeLibType(4096)]
    public interface IBulkStageDeviceEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void StateChanged([In] BulkStageState newState);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void HomedAxesChanged([In] CoordinateMask lockedAxes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        void LockedAxesChanged([In] CoordinateMask lockedAxes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        void HomeableAxesChanged([In] CoordinateMask homeableAxes);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5)]
        void HomingInProgressChanged([In] bool InProgress);

        /// <summary>
        /// The argument is named as a percentage and arrives as a plain int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(6)]
        void HomingProgressChanged([In] int progressPercent);
    }
    /// <summary>
    /// Each delegate copies its callback's parameter list exactly, so a handler can be attached for
    /// one notification at a time.
    /// </summary>
    [ComVisible(false)]
    public delegate void IBulkStageDeviceEvents_HomeableAxesChangedEventHandler([In] CoordinateMask homeableAxes);
    [ComVisible(false)]
    public delegate void IBulkStageDeviceEvents_HomedAxesChangedEventHandler([In] CoordinateMask lockedAxes);
    [ComVisible(false)]
    public delegate void IBulkStageDeviceEvents_HomingInProgressChangedEventHandler([In] bool InProgress);
    [ComVisible(false)]
    public delegate void IBulkStageDeviceEvents_HomingProgressChangedEventHandler([In] int progressPercent);
    [ComVisible(false)]
    public delegate void IBulkStageDeviceEvents_LockedAxesChangedEventHandler([In] CoordinateMask lockedAxes);
    [ComVisible(false)]
    public delegate void IBulkStageDeviceEvents_StateChangedEventHandler([In] BulkStageState newState);
}
