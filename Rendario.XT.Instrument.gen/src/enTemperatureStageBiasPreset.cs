/*
 * Bias presets: none at zero, SE at one, BSE at two.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enTemperatureStageBiasPreset
	{
		enTemperatureStageBiasPresetNone = 0,
		enTemperatureStageBiasPresetSE = 1,
		enTemperatureStageBiasPresetBSE = 2
	}
}
