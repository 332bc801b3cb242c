using System.Runtime.InteropServices;

using System.Runtime.InteropServices.ComTypes;


namespace  Rendario.XT.Instrument.gen
{


	/// <remarks>
	///<p>Provides access to the automatic quick flip socket hardware state.</p>
	/// </remarks>
	/// <summary>
	/// Sink helper that forwards the callbacks to the registered delegates.
	/// The values are set in the constructor of the helper.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IAutomaticQuickFlipSocketStateControlEvents_SinkHelper : IAutomaticQuickFlipSocketStateControlEvents
	{
		/// <summary>
		/// Each delegate field is optional; a callback whose field is null is silently ignored.
		/// </summary>
		public IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
		public IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
		/// <summary>
		/// Holds the cookie from Advise, used to Unadvise this sink.
		/// </summary>
		public int m_dwCookie;

		/// <remarks>
		///This event is fired whenever the socket state of the flip socket has changed.
		/// </remarks>
		/// <summary>
		/// Is fired when the value of the parameter has changed.
		/// </summary>
		public void OnValueChanged(enAutomaticQuickFlipSocketState value)
		{
			// Every callback below follows the same pattern: it forwards only when the delegate
			// was assigned, otherwise the COM call returns without effect.
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate(value);
		}

		/// <remarks>
		///This event is fired whenever the flip socket state was target of a control action.<p />Pleis note, that the was-target state of the associated state change may be abandoned yet.
		/// </remarks>
		/// <summary>
		/// Is fired when the value of the markes parameter was target of a control action.
		/// </summary>
		public void OnTargetValueChanged(enAutomaticQuickFlipSocketState value)
		{
			// Fires for the target of a control action, which may differ from the value later
			// reported by OnValueChanged.
			if (m_OnTargetValueChangedDelegate != null)
				m_OnTargetValueChangedDelegate(value);
		}

		/// <remarks>
		///This event is fired whenever the state change of this item has been target of.<p />Note, that this is also the case if the associated state changed did not affect the value of this item, which is signalled by {@link #OnValueChanged} -- i.e, if no value change was determined between the two events.
		/// </remarks>
		/// <summary>
		/// Is fired whenever a state change to target has successfully ended.
		/// </summary>
		public void OnFinished()
		{
			// Can fire even when the value did not change, so handlers should not assume an
			// OnValueChanged came before it.
			if (m_OnFinishedDelegate != null)
				m_OnFinishedDelegate();
		}

		/// <remarks>
		///This event is fired whenever the controllability has changed.
		/// </remarks>
		/// <summary>
		/// Is fired when the controllability of this item has changed.
		/// </summary>
		public void OnControllableChanged(bool abControllable)
		{
			if (m_OnControllableChangedDelegate != null)
				m_OnControllableChangedDelegate(abControllable);
		}

		/// <remarks>
		///This event is fired whenever the abortability has changed.
		/// </remarks>
		/// <summary>
		/// Is fired when the abortability of this item has changed.
		/// </summary>
		public void OnAbortableChanged(bool abAbortable)
		{
			if (m_OnAbortableChangedDelegate != null)
				m_OnAbortableChangedDelegate(abAbortable);
		}

		/// <remarks>
		///This event is fired whenever the allowance has changed.
		/// </remarks>
		/// <summary>
		/// Is fired whenever a state has become allowed.
		/// </summary>
		public void OnStateAllowedChanged(enAutomaticQuickFlipSocketState state)
		{
			if (m_OnStateAllowedChangedDelegate != null)
				m_OnStateAllowedChangedDelegate(state);
		}

		/// <remarks>
		///This event is fired whenever a state has become disallowed.
		/// </remarks>
		/// <summary>
		/// Is fired whenever a state has become disallowed.
		/// </summary>
		public void OnStateDisallowedChanged(enAutomaticQuickFlipSocketState state)
		{
			if (m_OnStateDisallowedChangedDelegate != null)
				m_OnStateDisallowedChangedDelegate(state);
		}

		/// <remarks>
		///This event is fired whenever an error occurs during control.<p />Errors that occur when controlling from a remote host can only signaled to the remote party, as long as the connection is still up. Other errors will just be handled internally and drop silently.
		/// </remarks>
		/// <summary>
		/// Is fired whenever an error occurs during control.
		/// </summary>
		public void OnError(int error)
		{
			// The error is passed on as a raw int code, with no translation or exception.
			if (m_OnErrorDelegate != null)
				m_OnErrorDelegate(error);
		}

		/// <summary>
		/// Is fired whenever the synchronization status has changed. 
		/// </summary>
		/// <seealso cref="IXTControlItem::PrepareSynchronization" />
		/// <seealso cref="ISynchronizableItemSink::OnSynchronizedChanged" />
		public void _OnSynchronizedChanged(int abSynchronized)
		{
			// The synchronized flag arrives as an int rather than a bool, unlike the other flag
			// callbacks, and is forwarded unchanged.
			if (m__OnSynchronizedChangedDelegate != null)
				m__OnSynchronizedChangedDelegate(abSynchronized);
		}

		
	// Constructor
		internal IAutomaticQuickFlipSocketStateControlEvents_SinkHelper()
		{
			// All delegates start null so unassigned callbacks are no-ops; the provider sets the
			// cookie and one delegate after Advise.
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

	}

}
