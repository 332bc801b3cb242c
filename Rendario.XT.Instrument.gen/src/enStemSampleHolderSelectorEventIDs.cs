/*
 * A single holder-changed event identifier, set explicitly to zero.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enStemSampleHolderSelectorEventIDs
	{
		event_StemSampleHolderSelector_HolderChanged = 0
	}
}
