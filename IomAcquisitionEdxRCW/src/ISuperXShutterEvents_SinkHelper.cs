/*
 * Receives the COM shutter StateChanged callback and passes the new state to the stored handler,
 * or ignores it while the handler is null; the cookie lets the provider unadvise it.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ISuperXShutterEvents_SinkHelper : ISuperXShutterEvents
	{
		public ISuperXShutterEvents_StateChangedEventHandler m_StateChangedDelegate;
		public int m_dwCookie;

		public void StateChanged(SuperXShutterState state)
		{
			if (m_StateChangedDelegate != null)
			{
				m_StateChangedDelegate(state);
			}
		}

		/// <summary>
		/// Starts with a zero cookie and a null handler; the provider assigns both after Advise.
		/// </summary>
		internal ISuperXShutterEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_StateChangedDelegate = null;
		}
	}
}
