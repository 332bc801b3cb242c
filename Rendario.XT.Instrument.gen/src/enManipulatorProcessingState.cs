/*
 * Processing states numbered 1 to 7; no member is zero, so default(enManipulatorProcessingState)
 * names no state.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManipulatorProcessingState
	{
		enManipProcessing_Idle = 1,
		enManipProcessing_Initializing = 2,
		enManipProcessing_Inserting = 3,
		enManipProcessing_Retracting = 4,
		enManipProcessing_ExchangingNeedle = 5,
		enManipProcessing_Moving = 6,
		enManipProcessing_PreparingForAlignment = 7
	}
}
