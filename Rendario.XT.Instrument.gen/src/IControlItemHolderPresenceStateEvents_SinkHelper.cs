using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// One sink type for all nine holder presence events. A helper can carry delegates for several
	/// of them, and each call goes only to the delegate for its own event. A call whose delegate is
	/// null is dropped, so the server is never sent an exception from here.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IControlItemHolderPresenceStateEvents_SinkHelper : IControlItemHolderPresenceStateEvents
	{
		public IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler m_OnValueChangedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnFinishedEventHandler m_OnFinishedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate = null;

		public IControlItemHolderPresenceStateEvents_OnErrorEventHandler m_OnErrorDelegate = null;

		public IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate = null;

		/// <summary>
		/// Advise cookie, used to Unadvise this sink. It is 0 until Advise has returned.
		/// </summary>
		public int m_dwCookie;

		internal IControlItemHolderPresenceStateEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnValueChangedDelegate = null;
			m_OnTargetValueChangedDelegate = null;
			m_OnFinishedDelegate = null;
			m_OnControllableChangedDelegate = null;
			m_OnAbortableChangedDelegate = null;
			m_OnStateAllowedChangedDelegate = null;
			m_OnStateDisallowedChangedDelegate = null;
			m_OnErrorDelegate = null;
			m__OnSynchronizedChangedDelegate = null;
		}

		public void OnValueChanged(enTransferObjectPresence value)
		{
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate(value);
		}

		public void OnTargetValueChanged(enTransferObjectPresence value)
		{
			if (m_OnTargetValueChangedDelegate != null)
				m_OnTargetValueChangedDelegate(value);
		}

		/// <summary>
		/// OnFinished carries no value; it only signals that an operation has ended.
		/// </summary>
		public void OnFinished()
		{
			if (m_OnFinishedDelegate != null)
				m_OnFinishedDelegate();
		}

		public void OnControllableChanged(bool value)
		{
			if (m_OnControllableChangedDelegate != null)
				m_OnControllableChangedDelegate(value);
		}

		public void OnAbortableChanged(bool value)
		{
			if (m_OnAbortableChangedDelegate != null)
				m_OnAbortableChangedDelegate(value);
		}

		public void OnStateAllowedChanged(enTransferObjectPresence value)
		{
			if (m_OnStateAllowedChangedDelegate != null)
				m_OnStateAllowedChangedDelegate(value);
		}

		public void OnStateDisallowedChanged(enTransferObjectPresence value)
		{
			if (m_OnStateDisallowedChangedDelegate != null)
				m_OnStateDisallowedChangedDelegate(value);
		}

		/// <summary>
		/// The error value is a plain int. It is passed on unchanged and is not interpreted here.
		/// </summary>
		public void OnError(int value)
		{
			if (m_OnErrorDelegate != null)
				m_OnErrorDelegate(value);
		}

		/// <summary>
		/// The leading underscore is part of the interface method name. The delegate field name
		/// keeps that underscore too, giving the double underscore.
		/// </summary>
		public void _OnSynchronizedChanged(int value)
		{
			if (m__OnSynchronizedChangedDelegate != null)
				m__OnSynchronizedChangedDelegate(value);
		}
	}

	/// <summary>
	/// The delegate signatures must match the sink methods one to one, because each method calls
	/// its delegate with the same arguments.
	/// </summary>
#if XT_OTHER_VERSION // declared twice: left out here, the delegates; Rendario.XT.Instrument.gen.IControlItemHolderPresenceStateToICrossoverScanSettings.cs declares them with their marshalling attributes
	public delegate void IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler(enTransferObjectPresence value);

	public delegate void IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler(enTransferObjectPresence value);

	public delegate void IControlItemHolderPresenceStateEvents_OnFinishedEventHandler();

	public delegate void IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler(bool value);

	public delegate void IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler(bool value);

	public delegate void IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler(enTransferObjectPresence value);

	public delegate void IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler(enTransferObjectPresence value);

	public delegate void IControlItemHolderPresenceStateEvents_OnErrorEventHandler(int value);

	public delegate void IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler(int value);
#endif
}
