/*
 * Plasma cleaning modes 1 to 9 written in hex; they are sequential values, not bit flags, so 0x3
 * is its own mode and not 0x1|0x2.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enPlasmaCleaningMode
	{
		enPlasmaCleaningModeChamber = 0x1,
		enPlasmaCleaningModeSpecimen = 0x2,
		enPlasmaCleaningModeSpecimenStagePosAlign = 0x3,
		enPlasmaCleaningModeSpecimenStagePostProcessAlign = 0x4,
		enPlasmaCleaningModeChamberStagePosAlign = 0x5,
		enPlasmaCleaningModeChamberStagePostProcessAlign = 0x6,
		enPlasmaCleaningModeSetChamberCleanCycleCount = 0x7,
		enPlasmaCleaningModeSetChamberCleanInterCyclePump = 0x8,
		enPlasmaCleaningModeChamberCleanCurrentCycle = 0x9
	}
}
