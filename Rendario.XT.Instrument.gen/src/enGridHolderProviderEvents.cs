/*
 * A single event identifier for grid holder changes, fixed at 741.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enGridHolderProviderEvents
	{
		enGridHolderProviderEvents_AvailableGridsChanged = 741
	}
}
