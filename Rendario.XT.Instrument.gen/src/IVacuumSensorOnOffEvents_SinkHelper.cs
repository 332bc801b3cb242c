using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
// -- _IVacuumSensorOnOffEvents_SinkHelper --
// -- Implementation of event sink helper class
// -- for interface _IVacuumSensorOnOffEvents
// -- WARNING: Do not modify this code, otherwise your changes
// -- will be lost when code is regenerated.
//
//
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IVacuumSensorOnOffEvents_SinkHelper: IVacuumSensorOnOffEvents
{
		public IVacuumSensorOnOffEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
		public IVacuumSensorOnOffEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;
		public int m_dwCookie;
		// --
		// -- Sinks for _IVacuumSensorOnOffEvents interface method(s)
		// -- These methods are called by corresponding event
		// -- method in the server object instance.
		// --
		/// <summary>
		/// The server object calls this method 
		/// for event IVacuumSensorOnOffEvents::OnStateChanged.
		/// </summary>
		public void OnStateChanged(VacuumSensorOnOffState eState)
				{
					if(m_OnStateChangedDelegate != null) 
						m_OnStateChangedDelegate(eState);
				}
		/// <summary>
		/// The server object calls this method 
		/// for event IVacuumSensorOnOffEvents::OnColorChanged.
		/// </summary>
		public void OnColorChanged(VacuumDeviceColor eColor)
				{
					if(m_OnColorChangedDelegate != null) 
						m_OnColorChangedDelegate(eColor);
				}
		/// <summary>
		/// Sink helper constructor.
		/// </summary>
		internal IVacuumSensorOnOffEvents_SinkHelper()
		{
				m_dwCookie = 0;
				m_OnStateChangedDelegate = null;
				m_OnColorChangedDelegate = null;
		}
}//IVacuumSensorOnOffEvents_SinkHelper
}
