/*
 * Heat shield codes where zero means not supported and 2 means no shield, which is distinct from
 * unknown at 1.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enTemperatureStageHeatShieldCode
	{
		enTemperatureStageHeatShieldNotSupported = 0,
		enTemperatureStageHeatShieldUnknown = 1,
		enTemperatureStageHeatShieldNone = 2,
		enTemperatureStageHeatShieldEBSD = 3,
		enTemperatureStageHeatShieldTopDown = 4
	}
}
