/*
 * Progress events starting at 1; the second one takes 2 implicitly.
 */
namespace Rendario.XT.Instrument.gen
{
    public enum enProgressEventIDs
    {
	    event_Progress_InProgressChanged = 1,
	    event_Progress_ProgressChanged
    }
}
