/*
 * Receives the COM IsEnabledChanged callback and passes the flag to the stored handler, or drops
 * it while the handler is null; the cookie lets the event provider unadvise this sink.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ISuperXGunLensIntensityLimiterEvents_SinkHelper : ISuperXGunLensIntensityLimiterEvents
	{
		public ISuperXGunLensIntensityLimiterEvents_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;
		public int m_dwCookie;

		public void IsEnabledChanged(bool enabled)
		{
			if (m_IsEnabledChangedDelegate != null)
			{
				m_IsEnabledChangedDelegate(enabled);
			}
		}

		/// <summary>
		/// Starts with a zero cookie and no handler until the provider fills both.
		/// </summary>
		internal ISuperXGunLensIntensityLimiterEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_IsEnabledChangedDelegate = null;
		}
	}
}
