/*
 * Load lock states numbered 0 to 29 without gaps, covering unloaded, loaded and transitional
 * states plus a numbered set of error and recovery states.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enLoadLockState
	{
		enLoadLockStateUnknown = 0,
		enLoadLockStateIndeterminate = 1,
		enLoadLockStateDetermining = 2,
		/// <summary>
		/// Unloaded states come in pairs of a settled state and its transition: 3 clamped with 4
		/// clamping, and 5 unclamped with 6 unclamping.
		/// </summary>
		enLoadLockStateUnloadedClamped = 3,
		enLoadLockStateUnloadedClamping = 4,
		enLoadLockStateUnloadedUnclamped = 5,
		enLoadLockStateUnloadedUnclamping = 6,
		enLoadLockStateLoaded = 7,
		enLoadLockStateLoading = 8,
		enLoadLockStateUnloading = 9,
		enLoadLockStateOffline = 10,
		enLoadLockStateService = 11,
		/// <summary>
		/// The numbers in the Error names are not their values: Error01 is 12, Error10 is 13, and
		/// so on up to Error60 at 18.
		/// </summary>
		enLoadLockStateError01 = 12,
		enLoadLockStateError10 = 13,
		enLoadLockStateError20 = 14,
		enLoadLockStateError30 = 15,
		enLoadLockStateError40 = 16,
		enLoadLockStateError50 = 17,
		enLoadLockStateError60 = 18,
		/// <summary>
		/// The recovering and enabling names reuse the 10 and 20 from the error names but take
		/// values 19 to 23.
		/// </summary>
		enLoadLockStateRecovering10Load = 19,
		enLoadLockStateRecovering10Unload = 20,
		enLoadLockStateRecovering20Arm = 21,
		enLoadLockStateRecovering20Clamp = 22,
		enLoadLockStateEnabling20Arm = 23,
		enLoadLockStatePreparingCapsuleOpen = 24,
		enLoadLockStatePreparingCapsuleClose = 25,
		enLoadLockStateWaitingForCapsuleOpen = 26,
		enLoadLockStateCapsuleOpened = 27,
		enLoadLockStateLoadPositionsInvalid = 28,
		enLoadLockStateSensorPositionsInvalid = 29
	}
}
