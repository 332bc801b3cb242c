/*
 * Needle states numbered 0 to 5, with zero being offline and five being error.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enGISNeedleState
	{
		enGISNeedleStateOffline = 0,
		enGISNeedleStateInserted = 1,
		enGISNeedleStateRetracted = 2,
		enGISNeedleStateInserting = 3,
		enGISNeedleStateRetracting = 4,
		enGISNeedleStateError = 5
	}
}
