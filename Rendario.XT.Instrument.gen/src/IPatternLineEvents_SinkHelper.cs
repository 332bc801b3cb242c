/*
 * Sink for the pattern-line COM event interface: it forwards OnError and OnStateChanged calls to
 * two optional delegates, skips each one that is null, and carries the cookie its provider
 * receives from Advise.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPatternLineEvents_SinkHelper : IPatternLineEvents
	{
		public IPatternLineEvents_OnErrorEventHandler m_OnErrorDelegate;

		public IPatternLineEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

		/// <summary>
		/// Cookie kept so the sink can later be unadvised; it is 0 until assigned.
		/// </summary>
		public int m_dwCookie;

		public void OnError([In] int lErrorCode)
		{
			if (null != m_OnErrorDelegate)
			{
				m_OnErrorDelegate(lErrorCode);
			}
		}

		public void OnStateChanged([In] Rendario.XT.Instrument.gen.enPatternState state)
		{
			if (null != m_OnStateChangedDelegate)
			{
				m_OnStateChangedDelegate(state);
			}
		}

		internal IPatternLineEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnErrorDelegate = null;
			m_OnStateChangedDelegate = null;
		}

	}
}

#pragma warning restore 1591
