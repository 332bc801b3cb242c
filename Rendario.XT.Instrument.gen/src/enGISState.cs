namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Only Enabled carries no summary; the numbers are shared, so do not renumber.
	/// </summary>
	public enum enGISState
	{
		/// <summary>
		///  Offline and not responding to attempts to control.
		/// </summary>
		enGISStateOffline = 0,
		/// <summary>
		///  Lock and so should not be controlled.
		/// </summary>
		enGISStateDisabled = 1,
		enGISStateEnabled = 2,
		/// <summary>
		///  Error, not all positions accessible; can be recovered.
		/// </summary>
		enGISStateError = 3
	}
}
