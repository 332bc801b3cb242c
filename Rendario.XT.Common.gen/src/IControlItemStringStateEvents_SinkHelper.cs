namespace Rendario.XT.Common.gen {
	using System;
	using System.Runtime.InteropServices;

	/// <summary>
	///  SinkHelper class which implements interface IControlItemStringStateEvents
	/// </summary>
	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IControlItemStringStateEvents_SinkHelper : IControlItemStringStateEvents {
		/// <summary>
		///  Sub routine to call the event method for interface IControlItemStringStateEvents event OnStateChanged
		/// </summary>
		public IControlItemStringStateEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
		/// <summary>
		///  Sub routine to call the event method for interface IControlItemStringStateEvents event OnControllableChanged
		/// </summary>
		public IControlItemStringStateEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		/// <summary>
		///  Sub routine to call the event method for interface IControlItemStringStateEvents event OnAllowedStatesChanged
		/// </summary>
		public IControlItemStringStateEvents_OnAllowedStatesChangedEventHandler m_OnAllowedStatesChangedDelegate;
		/// <summary>
		///  Sub routine to call the event method for interface IControlItemStringStateEvents event OnAvailableStatesChanged
		/// </summary>
		public IControlItemStringStateEvents_OnAvailableStatesChangedEventHandler m_OnAvailableStatesChangedDelegate;
		/// <summary>
		///  CookieID for the subscribing client. This is used for unadvising the client
		/// </summary>
		public Int32 m_dwCookie;

		/// <summary>
		///  Method to call the delegates.
		/// </summary>
		public void OnStateChanged(string state) {
			// A sink is created for one event only, so every other delegate on it stays null and
			// calls for those events are ignored here.
			if (m_OnStateChangedDelegate != null) {
				m_OnStateChangedDelegate(state);
			}
		}

		/// <summary>
		///  Method to call the delegates.
		/// </summary>
		public void OnControllableChanged(bool controllable) {
			if (m_OnControllableChangedDelegate != null) {
				m_OnControllableChangedDelegate(controllable);
			}
		}

		/// <summary>
		///  Method to call the delegates.
		/// </summary>
		public void OnAllowedStatesChanged(string[] states) {
			// The states array is handed to the handler as received, with no copy and no null
			// check.
			if (m_OnAllowedStatesChangedDelegate != null) {
				m_OnAllowedStatesChangedDelegate(states);
			}
		}

		/// <summary>
		///  Method to call the delegates.
		/// </summary>
		public void OnAvailableStatesChanged(string[] states) {
			if (m_OnAvailableStatesChangedDelegate != null) {
				m_OnAvailableStatesChangedDelegate(states);
			}
		}

		/// <summary>
		///  Default constructor
		/// </summary>
		internal IControlItemStringStateEvents_SinkHelper() : base() {
			// The cookie stays 0 until the provider stores the value returned by Advise.
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
			m_OnControllableChangedDelegate = null;
			m_OnAllowedStatesChangedDelegate = null;
			m_OnAvailableStatesChangedDelegate = null;
		}		
	}
}
