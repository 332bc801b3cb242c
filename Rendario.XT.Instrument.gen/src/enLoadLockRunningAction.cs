/*
 * Names the load lock action in progress, with zero meaning none and fourteen values numbered 0 to
 * 13 without gaps.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enLoadLockRunningAction
	{
		enLoadLockRunningAction_None = 0,
		enLoadLockRunningAction_PumpingLLChamber = 1,
		enLoadLockRunningAction_VentingLLChamber = 2,
		enLoadLockRunningAction_OpeningCLV = 3,
		enLoadLockRunningAction_ClosingCLV = 4,
		enLoadLockRunningAction_ArmExtending = 5,
		enLoadLockRunningAction_ArmRetracting = 6,
		enLoadLockRunningAction_Clamping = 7,
		enLoadLockRunningAction_Unclamping = 8,
		enLoadLockRunningAction_StageHoming = 9,
		enLoadLockRunningAction_StageMoving = 10,
		/// <summary>
		/// Values 11 and 12 are recovery actions for the arm and the clamp, separate from the plain
		/// arm and clamp actions above.
		/// </summary>
		enLoadLockRunningAction_ArmRecovering = 11,
		enLoadLockRunningAction_ClampRecovering = 12,
		enLoadLockRunningAction_VentingMainChamber = 13
	}
}
