/*
 * Chooses area calculation by pattern at zero or by array at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enParameterAreaCalculation
	{
		enParameterAreaCalculationPattern = 0,
		enParameterAreaCalculationArray = 1
	}
}
