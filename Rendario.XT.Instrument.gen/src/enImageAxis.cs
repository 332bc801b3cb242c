/*
 * Selects the image axis: X is zero and Y is one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enImageAxis
	{
		enImageAxisX = 0,
		enImageAxisY = 1
	}
}
