/*
 * Receives the COM Intervened callback and passes the protector action to the stored handler, or
 * ignores it while none is set; the event provider fills the handler and cookie.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class ISuperXProtectorEvents_SinkHelper : ISuperXProtectorEvents
	{
		public ISuperXProtectorEvents_IntervenedEventHandler m_IntervenedDelegate;
		public int m_dwCookie;

		public void Intervened(SuperXProtectorAction action)
		{
			if (m_IntervenedDelegate != null)
			{
				m_IntervenedDelegate(action);
			}
		}

		/// <summary>
		/// Starts with a zero cookie and a null handler, so an early callback is dropped.
		/// </summary>
		internal ISuperXProtectorEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_IntervenedDelegate = null;
		}
	}
}
