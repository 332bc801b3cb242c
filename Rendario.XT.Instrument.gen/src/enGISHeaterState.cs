/*
 * Heater states numbered 0 to 6, with zero meaning offline and six meaning error.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enGISHeaterState
	{
		enGISHeaterStateOffline = 0,
		enGISHeaterStateOff = 1,
		enGISHeaterStateOn = 2,
		enGISHeaterStateHeating = 3,
		enGISHeaterStateCooling = 4,
		enGISHeaterStateAtSetPoint = 5,
		enGISHeaterStateError = 6
	}
}
