/*
 * Stage status where zero is operational and values 1 to 3 are failures.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enStageStatus
	{
		Operational = 0,
		AttachFailed = 1,
		DetachFailed = 2,
		ArbiterConflict = 3
	}
}
