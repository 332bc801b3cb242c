using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
// -- _IMessageListEvents_SinkHelper --
// -- Implementation of event sink helper class
// -- for interface _IMessageListEvents
// -- WARNING: Do not modify this code, otherwise your changes
// -- will be lost when code is regenerated.
//
//
[ClassInterface(ClassInterfaceType.None)]
[TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IMessageListEvents_SinkHelper: IMessageListEvents
{
		public IMessageListEvents_OnMessageListEntryAddedEventHandler m_OnMessageListEntryAddedDelegate;
		public IMessageListEvents_OnMessageListEntryRetractedEventHandler m_OnMessageListEntryRetractedDelegate;
		public IMessageListEvents_OnMessageListEmptiedEventHandler m_OnMessageListEmptiedDelegate;
		public int m_dwCookie;
		// --
		// -- Sinks for _IMessageListEvents interface method(s)
		// -- These methods are called by corresponding event
		// -- method in the server object instance.
		// --
		/// <summary>
		/// The server object calls this method 
		/// for event IMessageListEvents::OnMessageListEntryAdded.
		/// </summary>
		public void OnMessageListEntryAdded(int nEntry)
				{
					if(m_OnMessageListEntryAddedDelegate != null) 
						m_OnMessageListEntryAddedDelegate(nEntry);
				}
		/// <summary>
		/// The server object calls this method 
		/// for event IMessageListEvents::OnMessageListEntryRetracted.
		/// </summary>
		public void OnMessageListEntryRetracted(int nEntry)
				{
					if(m_OnMessageListEntryRetractedDelegate != null) 
						m_OnMessageListEntryRetractedDelegate(nEntry);
				}
		/// <summary>
		/// The server object calls this method 
		/// for event IMessageListEvents::OnMessageListEmptied.
		/// </summary>
		public void OnMessageListEmptied()
				{
					if(m_OnMessageListEmptiedDelegate != null) 
						m_OnMessageListEmptiedDelegate();
				}
		/// <summary>
		/// Sink helper constructor.
		/// </summary>
		internal IMessageListEvents_SinkHelper()
		{
				m_dwCookie = 0;
				m_OnMessageListEntryAddedDelegate = null;
				m_OnMessageListEntryRetractedDelegate = null;
				m_OnMessageListEmptiedDelegate = null;
		}
}//IMessageListEvents_SinkHelper
}
