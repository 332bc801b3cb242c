/*
 * Circular scan path: circular at zero, serpentine at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterCircularScanType
	{
		enParameterCircularScanCircular = 0,
		enParameterCircularScanSerpentine = 1
	}
}
