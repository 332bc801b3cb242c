namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Idle is zero, so a default value reads as idle; any other value means a move is still
	/// settling.
	/// </summary>
	public enum enSightPositionState
	{
		/// <summary>
		/// Specifies that the controlled changed for the sight position is idle.
		/// </summary>
		enSightPositionIdle = 0,
		/// <summary>
		/// Specifies that the controlled changed for the sight position has to move some time until is a steady state.
		/// </summary>
		enSightPositionMoving = 1
	}
}
