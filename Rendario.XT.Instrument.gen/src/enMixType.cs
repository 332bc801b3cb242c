/*
 * Pixel mix types: 8-bit gray, 16-bit gray or RGB.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enMixType
	{
		enMixTypeGray8bits = 0,
		enMixTypeGray16bits = 1,
		enMixTypeRGB = 2
	}
}
