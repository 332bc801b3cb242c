namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Defines the strategy what to do if the destination position is outside a stage limit.
	/// </summary>
	public enum enSightPositionMoveLimitsStrategy
	{
		/// <summary>
		/// Move the stage close as possible to given position so the stage is on the limit.
		/// </summary>
		enToLimits = 0,
		/// <summary>
		/// Complete the move request only if the complete distance lays between limits. No move will be done if the request to move the stage is beyond the limits.
		/// </summary>
		enOnlyCompleteMoveIfPossible = 1
	}
}
