using System.Runtime.InteropServices;

using System.Runtime.InteropServices.ComTypes;


namespace  Rendario.XT.Instrument.gen
{


	/// <summary>
	/// Sink helper that forwards the callbacks to the registered delegates.
	/// The values are set in the constructor of the helper.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IDetectorTemperatureStateEvents_SinkHelper : IDetectorTemperatureStateEvents
	{
		/// <summary>
		/// Stays null until the provider assigns it after Advise, so any earlier callback is
		/// ignored.
		/// </summary>
		public IDetectorTemperatureStateEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
		/// <summary>
		/// Cookie returned by Advise, which Unadvise needs to detach this particular sink.
		/// </summary>
		public int m_dwCookie;

		
		public void OnStateChanged(enDetectorTemperatureState State)
		{
			// Guards against callbacks that arrive before a delegate has been attached.
			if (m_OnStateChangedDelegate != null)
				m_OnStateChangedDelegate(State);
		}

		
	// Constructor
		internal IDetectorTemperatureStateEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
		}

	}

}
