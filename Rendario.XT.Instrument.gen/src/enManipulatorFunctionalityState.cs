/*
 * Functionality states 0 to 3, running from unknown to available and ready.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enManipulatorFunctionalityState
	{
		enManipFunct_Unknown = 0,
		enManipFunct_NotAvailable = 1,
		enManipFunct_Available_Uninitialized = 2,
		enManipFunct_Available_Ready = 3
	}
}
