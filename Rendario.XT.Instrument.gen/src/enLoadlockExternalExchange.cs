/*
 * External exchange states; zero is ready for load, so the default value is a ready state, and
 * values 2 to 4 name arm and transfer problems.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enLoadlockExternalExchange
	{
		enLoadlockExternalExchangeState_ReadyForLoad = 0,
		enLoadlockExternalExchangeState_ReadyForUnload = 1,
		enLoadlockExternalExchangeState_ArmNotHomed = 2,
		enLoadlockExternalExchangeState_ArmTouchAlarm = 3,
		enLoadlockExternalExchangeState_TransferError = 4
	}
}
