/*
 * Sink that COM calls for the pattern-circle events; each method forwards its argument to the
 * matching delegate field and ignores the call when that field is null. The provider sets one
 * delegate and the Advise cookie on each instance.
 */
namespace Rendario.XT.Instrument.gen
{
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IPatternCircleEvents_SinkHelper : Rendario.XT.Instrument.gen.IPatternCircleEvents
	{
		public Rendario.XT.Instrument.gen.IPatternCircleEvents_OnErrorEventHandler m_OnErrorDelegate;
		public Rendario.XT.Instrument.gen.IPatternCircleEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
		/// <summary>
		/// Cookie from Advise, used by the provider to Unadvise this sink.
		/// </summary>
		public int m_dwCookie;
		public void OnError(int errorCode)
		{
			if (this.m_OnErrorDelegate != null)
			{
				this.m_OnErrorDelegate(errorCode);
			}
		}
		public void OnStateChanged(Rendario.XT.Instrument.gen.enPatternState state)
		{
			if (this.m_OnStateChangedDelegate != null)
			{
				this.m_OnStateChangedDelegate(state);
			}
		}
		internal IPatternCircleEvents_SinkHelper()
		{
			this.m_dwCookie = 0;
			this.m_OnErrorDelegate = null;
			this.m_OnStateChangedDelegate = null;
		}
	}
}
