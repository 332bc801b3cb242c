/*
 * Receives the COM temperature-control StateChanged callback and passes the new state to the
 * stored handler, or ignores it when the handler is null; the provider uses the cookie to unadvise
 * it.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionEdxRCW
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class ISuperXTemperatureControlEvents_SinkHelper : ISuperXTemperatureControlEvents
	{
		public ISuperXTemperatureControlEvents_StateChangedEventHandler m_StateChangedDelegate;
		public int m_dwCookie;

		public void StateChanged(SuperXTemperatureControlState state)
		{
			if (m_StateChangedDelegate != null)
			{
				m_StateChangedDelegate(state);
			}
		}

		/// <summary>
		/// Starts with a zero cookie and a null handler until the provider sets both.
		/// </summary>
		internal ISuperXTemperatureControlEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_StateChangedDelegate = null;
		}
	}
}
