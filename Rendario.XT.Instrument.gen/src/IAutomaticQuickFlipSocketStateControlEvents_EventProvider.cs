using System;
namespace Rendario.XT.Instrument.gen
{
	//====================================================================================================
	//
	//	Class IAutomaticQuickFlipSocketStateControlEvents_SinkHelper.
	//
	//	Helper class used when sinking events from a connection point.
	//
	//====================================================================================================
#if XT_OTHER_VERSION // declared twice: left out here, another version of the sink helper (UInt32 values, StateException); IAutomaticQuickFlipSocketStateControlEvents_SinkHelper.cs matches the events interface
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IAutomaticQuickFlipSocketStateControlEvents_SinkHelper : Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents
	{
		/// <summary>
		/// Each sink helper carries exactly one non-null delegate, set by the matching add_ method
		/// on the event provider; the other delegate fields stay null, so the connection point may
		/// call every method here but only one forwards anything.
		/// </summary>
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler m_OnErrorDelegate = null;
		public Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate = null;
		/// <summary>
		/// Cookie returned by IConnectionPoint.Advise for this sink; remove_ methods pass it to
		/// Unadvise, so it must be stored before the sink can be found and detached.
		/// </summary>
		public int m_dwCookie = 0;
		/// <summary>
		/// Called by the COM source; with no delegate attached the event is dropped silently rather
		/// than raising a null reference.
		/// </summary>
		public void OnValueChanged(System.UInt32 @value)
		{
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate((System.UInt32)@value);
		}
		public void OnTargetValueChanged(System.UInt32 @value)
		{
			if (m_OnTargetValueChangedDelegate != null)
				m_OnTargetValueChangedDelegate((System.UInt32)@value);
		}
		public void OnFinished()
		{
			if (m_OnFinishedDelegate != null)
				m_OnFinishedDelegate();
		}
		public void OnControllableChanged(System.Boolean controllable)
		{
			if (m_OnControllableChangedDelegate != null)
				m_OnControllableChangedDelegate((System.Boolean)controllable);
		}
		public void OnAbortableChanged(System.Boolean abortable)
		{
			if (m_OnAbortableChangedDelegate != null)
				m_OnAbortableChangedDelegate((System.Boolean)abortable);
		}
		public void OnStateAllowedChanged()
		{
			if (m_OnStateAllowedChangedDelegate != null)
				m_OnStateAllowedChangedDelegate();
		}
		public void OnStateDisallowedChanged()
		{
			if (m_OnStateDisallowedChangedDelegate != null)
				m_OnStateDisallowedChangedDelegate();
		}
		/// <summary>
		/// The exception object is handed to the delegate as received from the COM source, with no
		/// wrapping or rethrow here.
		/// </summary>
		public void OnError(Rendario.XT.Instrument.gen.StateException exception)
		{
			if (m_OnErrorDelegate != null)
				m_OnErrorDelegate((Rendario.XT.Instrument.gen.StateException)exception);
		}
		/// <summary>
		/// Leading underscore is part of the event name on the source interface and must stay so
		/// the method matches the interface slot.
		/// </summary>
		public void _OnSynchronizedChanged(System.Boolean synchronized)
		{
			if (m__OnSynchronizedChangedDelegate != null)
				m__OnSynchronizedChangedDelegate((System.Boolean)synchronized);
		}
	}
#endif
	//====================================================================================================
	//
	//	Class IAutomaticQuickFlipSocketStateControlEvents_EventProvider.
	//
	//	Class that provides the Add/Remove event handler functionality.
	//
	//====================================================================================================
	internal sealed partial class IAutomaticQuickFlipSocketStateControlEvents_EventProvider : Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_Event, System.IDisposable
	{
		/// <summary>
		/// Set once in the constructor; the connection point and helper list are created lazily on
		/// first add and torn down again when the last sink is removed.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Looks up the connection point for the event interface whose IID is built from the byte
		/// array, and starts an empty sink list; both stay null until this runs.
		/// </summary>
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint;
			// The byte array must match the event interface IID exactly, or FindConnectionPoint
			// will not return the expected connection point.
			System.Guid IID_Event = new System.Guid(new byte[] { 100, 46, 225, 215, 160, 173, 160, 73, 157, 212, 219, 4, 93, 45, 119, 196 });
			m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out pConnectionPoint);
			m_ConnectionPoint = pConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
		/// <summary>
		/// Every subscription gets its own sink helper and its own Advise cookie, so adding the
		/// same delegate twice advises twice and needs two removes.
		/// </summary>
		public void add_OnValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler pDelegate)
		{
			try
			{
				// Locks on this instance so add and remove calls cannot interleave while the
				// shared list and connection point are changed.
				System.Threading.Monitor.Enter(this);
				// A null connection point means either first use or that the last sink was
				// removed; either way the connection point is looked up again.
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				// Advise comes before the delegate is stored, so an event raised in between
				// reaches a sink whose delegate is still null and is dropped.
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnValueChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// Removes only the first sink whose delegate equals the one given; a delegate added twice
		/// leaves the second subscription in place.
		/// </summary>
		public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				// A null list means nothing was ever added or everything was removed, so removal
				// is a no-op.
				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Delegate equality compares target and method, so a new delegate for the
						// same handler method on the same object matches.
						if (eventSinkHelper.m_OnValueChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnValueChangedDelegate.Equals(pDelegate)))
						{
							// The loop breaks right after removal, so the shifted indices left by
							// RemoveAt are never read.
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							// The count was taken before RemoveAt, so 1 here means the list is now
							// empty; for example with two sinks the count is 2 and the connection
							// point is kept.
							if (aSinkHelperCount == 1)
							{
								try
								{
									// Releases the runtime callable wrapper for the connection
									// point once no sink remains.
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									// Cleared in finally so that even if the release throws, the
									// next add starts over through Init.
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnTargetValueChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnTargetValueChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnTargetValueChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnFinished(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnFinishedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnFinished(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnFinishedDelegate != null && (Boolean)(eventSinkHelper.m_OnFinishedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnControllableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnControllableChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnControllableChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnControllableChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnAbortableChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnAbortableChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnAbortableChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnStateAllowedChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnStateAllowedChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnStateAllowedChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnStateDisallowedChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnStateDisallowedChangedDelegate != null && (Boolean)(eventSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add_OnError(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m_OnErrorDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove_OnError(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m_OnErrorDelegate != null && (Boolean)(eventSinkHelper.m_OnErrorDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}
		public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				if (m_ConnectionPoint == null)
					Init();

				Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper EvSink = new Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(EvSink, out cookie);
				EvSink.m_dwCookie = cookie;
				EvSink.m__OnSynchronizedChangedDelegate = pDelegate;
				m_aEventSinkHelpers.Add(EvSink);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler pDelegate)
		{
			try
			{
				System.Threading.Monitor.Enter(this);
				int aSinkHelperCount, i;

				if (m_aEventSinkHelpers != null)
				{
					aSinkHelperCount = m_aEventSinkHelpers.Count;
					for (i = 0; i < aSinkHelperCount; i++)
					{
						Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper eventSinkHelper = (Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (eventSinkHelper.m__OnSynchronizedChangedDelegate != null && (Boolean)(eventSinkHelper.m__OnSynchronizedChangedDelegate.Equals(pDelegate)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
							if (aSinkHelperCount == 1)
							{
								try
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								}
								finally
								{
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
							}
							break;
						}
					}
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}
		}

		/// <summary>
		/// The source object must implement IConnectionPointContainer, or the cast throws here
		/// rather than on first subscription.
		/// </summary>
		public IAutomaticQuickFlipSocketStateControlEvents_EventProvider(Object pUnkSource)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) pUnkSource;
		}
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IAutomaticQuickFlipSocketStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize(this);
		}
	}
}
