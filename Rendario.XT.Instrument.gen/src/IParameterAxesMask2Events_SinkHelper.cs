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
	public sealed class IParameterAxesMask2Events_SinkHelper : IParameterAxesMask2Events
	{
		/// <summary>
		/// Null until the provider assigns the handler after Advise, so a callback arriving before
		/// then is dropped.
		/// </summary>
		public IParameterAxesMask2Events_OnValueChangedEventHandler m_OnValueChangedDelegate;
		/// <summary>
		/// The Advise cookie, needed later to Unadvise exactly this sink.
		/// </summary>
		public int m_dwCookie;

		
		public void OnValueChanged(int Value)
		{
			// The null check covers callbacks that arrive before the delegate is set.
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate(Value);
		}

		
	// Constructor
		internal IParameterAxesMask2Events_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnValueChangedDelegate = null;
		}

	}

}
