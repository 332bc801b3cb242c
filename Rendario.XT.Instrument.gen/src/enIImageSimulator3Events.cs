/*
 * One synchronous image-request event identifier, with value 1.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enIImageSimulator3Events
	{
		ImageRequestSynchronousEvent = 1
	}
}
