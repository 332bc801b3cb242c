/*
 * Pole tip choices: LM_NONE at zero, then LM_ABS_CBS and LM_GAD.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPoleTip
	{
		LM_NONE = 0,
		LM_ABS_CBS = 1,
		LM_GAD = 2
	}
}
