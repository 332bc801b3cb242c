/*
 * Receives IsOperationalChanged callbacks and forwards them to the stored delegate, ignoring them
 * while it is null. The cookie lets the provider Unadvise this helper later.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IOperationalStatusEvents_SinkHelper : IOperationalStatusEvents
	{
		public IOperationalStatusEvents_IsOperationalChangedEventHandler m_IsOperationalChangedDelegate;

		public int m_dwCookie;

		public void IsOperationalChanged(OperationalStatusInfo statusInfo)
		{
			if (m_IsOperationalChangedDelegate != null)
			{
				m_IsOperationalChangedDelegate(statusInfo);
			}
		}

		internal IOperationalStatusEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_IsOperationalChangedDelegate = null;
		}
	}
}
