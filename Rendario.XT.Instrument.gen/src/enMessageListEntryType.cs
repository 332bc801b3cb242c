/*
 * Ten entry types: four severities for synchronous entries at 0 to 3 and again for asynchronous
 * entries at 4 to 7, plus two forced ones.
 */
namespace Rendario.XT.Instrument.gen
{
	public enum enMessageListEntryType
	{
		enSynchronousMessageListEntryInformational = 0,
		enSynchronousMessageListEntryWarning = 1,
		enSynchronousMessageListEntryError = 2,
		enSynchronousMessageListEntryFatal = 3,
		enAsynchronousMessageListEntryInformational = 4,
		enAsynchronousMessageListEntryWarning = 5,
		enAsynchronousMessageListEntryError = 6,
		enAsynchronousMessageListEntryFatal = 7,
		/// <summary>
		/// Forced entries stop at warning; there is no forced error or fatal type.
		/// </summary>
		enForceMessageListEntryInformational = 8,
		enForceMessageListEntryWarning = 9
	}
}
