namespace IomAcquisitionCoreRCW
{
	/// <summary>
	/// Values are implicitly 0 to 4, with Inserting 0 and Error 4. COM exchanges these integers, so
	/// keep the order.
	/// </summary>
	public enum DetectorInsertionState
	{
		DetectorInsertionState_Inserting,
		DetectorInsertionState_Inserted,
		DetectorInsertionState_Retracting,
		DetectorInsertionState_Retracted,
		DetectorInsertionState_Error
	}
}
