/*
 * Stage kind: regular stage at zero, flip at one.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enStageType
	{
		enPosStage = 0,
		enPosFlip = 1
	}
}
