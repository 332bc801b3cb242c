/*
 * Gas states as single-bit hex flags with None at zero; each later member doubles the one before,
 * up to Maintenance at 0x1000.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enNanochemixGasState
	{
		enNanochemixGasStateNone = 0x0,
		enNanochemixGasStateAbort = 0x1,
		enNanochemixGasStateOffline = 0x2,
		/// <summary>
		/// Each value has one bit set, so Error combined with Pumping is 0x4|0x8 = 0xC.
		/// </summary>
		enNanochemixGasStateError = 0x4,
		enNanochemixGasStatePumping = 0x8,
		enNanochemixGasStateOff = 0x10,
		enNanochemixGasStateHeating = 0x20,
		enNanochemixGasStatePreparing = 0x40,
		enNanochemixGasStateInject = 0x80,
		enNanochemixGasStateClosing = 0x100,
		enNanochemixGasStateStandby = 0x200,
		enNanochemixGasStatePurging = 0x400,
		enNanochemixGasStateRinsing = 0x800,
		enNanochemixGasStateMaintenance = 0x1000
	}
}
