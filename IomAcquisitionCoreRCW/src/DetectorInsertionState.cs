/*
 * Lists detector insertion states as integer codes; some later names alias earlier values.
 */
namespace IomAcquisitionCoreRCW
{
	public enum DetectorInsertionState
	{
		DetectorInsertionState_Inserting,
		DetectorInsertionState_Inserted,
		DetectorInsertionState_Retracting,
		DetectorInsertionState_Retracted,
		DetectorInsertionState_Error,
		DISPLAY_IN = 5,
		DISPLAY_OUT = 6,
		/// <summary>
		/// Same value as DetectorInsertionState_Inserted (1); Retracted below likewise equals 3.
		/// </summary>
		Inserted = DetectorInsertionState_Inserted,
		Intermediate = 7,
		Moving = 8,
		NotOperational = 9,
		Retracted = DetectorInsertionState_Retracted
	}
}
