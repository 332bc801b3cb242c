/*
 * Connects COM connection-point events to .NET delegates. Each event provider wraps an object cast
 * to IConnectionPointContainer and looks up a single connection point when the first handler is
 * added. For each handler added, the provider creates a sink-helper object, registers it with
 * Advise and keeps it in a list together with its cookie. Removing a handler finds the first sink
 * holding that delegate, unadvises it, and drops the connection point once no sink is left;
 * Dispose unadvises all remaining sinks. The sink helpers implement the event interface and pass
 * each incoming call to the delegate set for that event, ignoring calls for events with no
 * delegate.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{
	#region Event Provider Interfaces

	#region ITemperatureStagePreferenceStateControlEvents_EventProvider Class

	internal sealed partial class ITemperatureStagePreferenceStateControlEvents_EventProvider : ITemperatureStagePreferenceStateControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Container given to the constructor and kept for the provider's lifetime. Init queries it
		/// again whenever the connection point has been dropped, so handlers can still be added
		/// after the last one was removed or after Dispose.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per added handler, in the order they were added. It is null until
		/// the first add, and is set back to null when the last handler is removed or on Dispose;
		/// this is why the remove methods check it before looping.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Shared by every event of this interface, so one connection point serves all handlers. A
		/// non-null value means the provider is attached.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// The add methods call this, while holding the provider's lock, only when no connection
		/// point is held. It asks the container for the connection point matching the GUID and
		/// starts an empty sink list. If the lookup throws, neither field is set, so the next add
		/// tries again.
		/// </summary>
		private void Init()
		{

			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			// Interface ID passed to FindConnectionPoint to select which outgoing interface's
			// connection point the container returns.
			Guid tmpIID = new Guid(0xB9B8F6F9, 0xD22C, 0x4F3D, 0xAB, 0x58, 0xA7, 0xA4, 0x1D, 0x8C, 0xE7, 0xC8);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;
			// Creating a new list here discards nothing, because this runs only when the
			// connection point is null, and both fields are cleared together.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnValueChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnValueChanged(ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler eventHandler)
		{

			// Dispose takes the same monitor through lock(this), so adds, removes and disposal on
			// one provider never run at the same time.
			System.Threading.Monitor.Enter(this);
			try
			{
				// The first handler added for any event of this interface triggers Init.
				if (m_ConnectionPoint == null) { Init(); }
				// Each handler gets its own sink, Advise registration and cookie. If the same
				// delegate is added twice, it gets two sinks and runs twice per event.
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				// Advise hands the sink to the event source, which from then on calls every method
				// of the event interface on it. The sink passes on only the event whose delegate
				// field is set.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				// Unadvise later accepts only the cookie returned by Advise, so the cookie is
				// stored on the sink itself.
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnValueChangedDelegate = eventHandler;
				// Reached only if Advise returned normally. If Advise throws, the sink is not
				// listed and the finally block still releases the lock.
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				// Releasing the lock in finally keeps the provider usable after an exception from
				// Init or Advise.
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnValueChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnValueChanged(ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler eventHandler)
		{

			// Takes the same monitor as the add methods and Dispose.
			System.Threading.Monitor.Enter(this);
			try
			{
				// The list is null if nothing was ever added, or after the last handler was
				// removed or Dispose ran. Removing a handler then does nothing, and no exception
				// is raised.
				if (m_aEventSinkHelpers != null)
				{
					// Counted before any removal. The loop leaves through break right after
					// RemoveAt, so the index never runs past the shrunken list.
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Sinks created for other events have this field null and are skipped.
						// Delegate Equals compares target and method, so a new delegate built from
						// the same method on the same object still matches. A handler that was
						// never added matches nothing, and the call ends without change.
						if ((tmpSinkHelper.m_OnValueChangedDelegate != null) && (tmpSinkHelper.m_OnValueChangedDelegate.Equals(eventHandler)))
						{
							// The sink is taken out of the list before Unadvise, so a later
							// Dispose will not unadvise this cookie again.
							m_aEventSinkHelpers.RemoveAt(i);
							// Passing the stored cookie back to the connection point stops the
							// event source from calling this sink.
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// tmpCnt is the count before removal, so a value of 1 means the
								// list is now empty. With sinks [A], removing A gives tmpCnt 1, so
								// the connection point is released and both fields are reset. With
								// [A, B], tmpCnt is 2 and the connection point stays for B.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								// Resetting both fields returns the provider to its starting
								// state, so the next add runs Init again.
								m_aEventSinkHelpers = null;
							}
							// Only the first matching sink is removed. If A was added twice, one
							// remove leaves one sink for A still advised, and a second remove is
							// needed.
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnTargetValueChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnTargetValueChanged(ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler eventHandler)
		{

			// Follows the same steps as add_OnValueChanged, but stores the handler in the sink's
			// OnTargetValueChanged field. The new sink shares the connection point and list with
			// the sinks of every other event of this interface.
			System.Threading.Monitor.Enter(this);
			try
			{
				// Whichever add method runs first performs the lookup; later adds for any event
				// reuse the result.
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnTargetValueChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnTargetValueChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnTargetValueChanged(ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				// Returns without effect when no handlers are attached.
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches only sinks whose OnTargetValueChanged field is set, that is,
						// sinks created by add_OnTargetValueChanged.
						if ((tmpSinkHelper.m_OnTargetValueChangedDelegate != null) && (tmpSinkHelper.m_OnTargetValueChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// Releasing the connection point also stops delivery of the other
								// events of this interface. This is reached only when this was the
								// last sink of any event.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnFinished event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnFinished(ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's OnFinished field receives
			// the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				// If the source rejects the sink, Advise throws and nothing is recorded beyond the
				// connection point that Init obtained.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnFinishedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnFinished event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnFinished(ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				// Nothing to remove when the list is null.
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// The null check comes first so that sinks for other events, whose
						// OnFinished field is null, are skipped without calling Equals.
						if ((tmpSinkHelper.m_OnFinishedDelegate != null) && (tmpSinkHelper.m_OnFinishedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// The count taken before removal tells whether the list is now
								// empty.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnControllableChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnControllableChanged(ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's OnControllableChanged field
			// receives the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				// Each call produces a distinct cookie, which the sink keeps until removal or
				// Dispose.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnControllableChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnControllableChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnControllableChanged(ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// The loop bound is captured once; the single RemoveAt is followed at once by
					// break, so the bound never goes stale.
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Only a sink created by add_OnControllableChanged can match here.
						if ((tmpSinkHelper.m_OnControllableChangedDelegate != null) && (tmpSinkHelper.m_OnControllableChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// The last sink of any event has gone, so the connection point is
								// released and the state reset.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnAbortableChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnAbortableChanged(ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's OnAbortableChanged field
			// receives the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnAbortableChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnAbortableChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnAbortableChanged(ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// The first sink holding this delegate for OnAbortableChanged is removed.
						// Any duplicates stay advised.
						if ((tmpSinkHelper.m_OnAbortableChangedDelegate != null) && (tmpSinkHelper.m_OnAbortableChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// Taken only when the list held exactly one sink before this
								// removal.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnStateAllowedChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnStateAllowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's OnStateAllowedChanged field
			// receives the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnStateAllowedChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnStateAllowedChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnStateAllowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Skips sinks created for other events and compares the delegate by target
						// and method.
						if ((tmpSinkHelper.m_OnStateAllowedChangedDelegate != null) && (tmpSinkHelper.m_OnStateAllowedChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// After this release, the next add looks the connection point up
								// again through Init.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnStateDisallowedChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnStateDisallowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's OnStateDisallowedChanged
			// field receives the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnStateDisallowedChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnStateDisallowedChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnStateDisallowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Only sinks made by add_OnStateDisallowedChanged can match.
						if ((tmpSinkHelper.m_OnStateDisallowedChangedDelegate != null) && (tmpSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// Reached only when the removed sink was the last one of any
								// event.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents.OnError event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnError(ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's OnError field receives the
			// handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnErrorDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents.OnError event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnError(ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Matches the first sink whose OnError delegate equals the argument. A
						// handler that was never added leaves everything unchanged.
						if ((tmpSinkHelper.m_OnErrorDelegate != null) && (tmpSinkHelper.m_OnErrorDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// The connection point is released only after the last
								// registration has been unadvised.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ITemperatureStagePreferenceStateControlEvents._OnSynchronizedChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add__OnSynchronizedChanged(ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler eventHandler)
		{

			// Same steps as the other add methods; only the new sink's _OnSynchronizedChanged
			// field receives the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStagePreferenceStateControlEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m__OnSynchronizedChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ITemperatureStagePreferenceStateControlEvents._OnSynchronizedChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove__OnSynchronizedChanged(ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ITemperatureStagePreferenceStateControlEvents_SinkHelper tmpSinkHelper = (ITemperatureStagePreferenceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Only sinks created by add__OnSynchronizedChanged can match.
						if ((tmpSinkHelper.m__OnSynchronizedChangedDelegate != null) && (tmpSinkHelper.m__OnSynchronizedChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// The list was emptied by this removal, so the shared connection
								// point is released and the state reset.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// The constructor only stores the container, and no connection point is requested until
		/// the first add. The cast throws InvalidCastException if the object does not provide
		/// IConnectionPointContainer.
		/// </summary>
		public ITemperatureStagePreferenceStateControlEvents_EventProvider(object aContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aContainer;
		}

		/// <summary>
		/// Unadvises every remaining sink, whatever its event, then releases the connection point
		/// and clears both fields. A second call finds the connection point null and does nothing
		/// inside the lock. The container is kept, so a later add would attach again through Init.
		/// </summary>
		public void Dispose()
		{
			// Same monitor as the add and remove methods, so no add or remove can run while the
			// sinks are being unadvised.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each remaining cookie is handed back once. Sinks removed earlier by a remove
					// method are no longer in the list, so they are not unadvised twice.
					foreach (ITemperatureStagePreferenceStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					// Released after all Unadvise calls, because those calls go through this
					// connection point.
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}
	//ITemperatureStagePreferenceStateControlEvents_EventProvider Class
	#endregion

	#region ICPBeamEvents_SinkHelper Class

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class ICPBeamEvents_SinkHelper : ICPBeamEvents
	{

		/// <summary>
		/// The event source calls this on every advised sink. The new state is passed on only if
		/// this sink was created for OnStateChanged; otherwise the call is ignored.
		/// </summary>
		public void OnStateChanged(enBeamState newState)
		{
			if (m_OnStateChangedDelegate != null)
				m_OnStateChangedDelegate(newState);
		}

		/// <summary>
		/// Set by ICPBeamEvents_EventProvider.add_OnStateChanged after Advise, and compared in
		/// remove_OnStateChanged. It is null in sinks created for the other two events.
		/// </summary>
		public ICPBeamEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

		/// <summary>
		/// Passes the scan-pattern state on only when this sink's OnScanPatterningStateChanged
		/// delegate is set.
		/// </summary>
		public void OnScanPatterningStateChanged(enBeamScanPatternState newState)
		{
			if (m_OnScanPatterningStateChangedDelegate != null)
				m_OnScanPatterningStateChangedDelegate(newState);
		}

		/// <summary>
		/// Assigned only by add_OnScanPatterningStateChanged and matched only by
		/// remove_OnScanPatterningStateChanged.
		/// </summary>
		public ICPBeamEvents_OnScanPatterningStateChangedEventHandler m_OnScanPatterningStateChangedDelegate;

		/// <summary>
		/// The event carries no arguments, so the handler is only told that the change happened.
		/// </summary>
		public void OnExpectedBeamCurrentsChanged()
		{
			if (m_OnExpectedBeamCurrentsChangedDelegate != null)
				m_OnExpectedBeamCurrentsChangedDelegate();
		}

		/// <summary>
		/// Set only in sinks created by add_OnExpectedBeamCurrentsChanged.
		/// </summary>
		public ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler m_OnExpectedBeamCurrentsChangedDelegate;

		/// <summary>
		/// Cookie from IConnectionPoint.Advise. The provider stores it after Advise returns and
		/// passes it back to Unadvise; it is zero until then.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Only code in this assembly can create sinks. All delegates start null, so a sink passes
		/// nothing on until the provider sets the one it was created for.
		/// </summary>
		internal ICPBeamEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
			m_OnScanPatterningStateChangedDelegate = null;
			m_OnExpectedBeamCurrentsChangedDelegate = null;
		}

	}
	//ICPBeamEvents_SinkHelper

	#endregion

	#region ICPBeamEvents_EventProvider Class

	internal sealed partial class ICPBeamEvents_EventProvider : ICPBeamEvents_Event, IDisposable
	{
		/// <summary>
		/// Kept for the provider's lifetime and queried by Init each time the provider has to
		/// attach again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One ICPBeamEvents_SinkHelper per added handler. It is null before the first add and
		/// after the last removal or Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// The one connection point shared by all three beam events. Non-null means attached.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Called from the add methods while the provider's lock is held, and only when no
		/// connection point is held. It looks up the connection point for the GUID below and starts
		/// an empty sink list.
		/// </summary>
		private void Init()
		{

			System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
			// Interface ID passed to FindConnectionPoint; ICPBeamEvents_SinkHelper objects are
			// advised on the connection point it selects.
			Guid tmpIID = new Guid(0x026643E2, 0x8A32, 0x4968, 0x81, 0x0C, 0x7B, 0x47, 0x87, 0x4E, 0xA3, 0x67);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Adds a new event handler for the ICPBeamEvents.OnStateChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler eventHandler)
		{

			// The same monitor is used by the remove methods and by lock(this) in Dispose.
			System.Threading.Monitor.Enter(this);
			try
			{
				// The first handler added for any beam event attaches the provider.
				if (m_ConnectionPoint == null) { Init(); }
				ICPBeamEvents_SinkHelper tmpSinkHelper = new ICPBeamEvents_SinkHelper();
				int tmpCookie = 0;
				// The new sink is advised before its delegate is set, but this provider's lock is
				// still held.
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnStateChangedDelegate = eventHandler;
				// Kept so that remove and Dispose can find the sink's cookie again.
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ICPBeamEvents.OnStateChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				// Does nothing when no handler is attached.
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ICPBeamEvents_SinkHelper tmpSinkHelper = (ICPBeamEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Sinks for the other two events have this field null and are skipped.
						// Only the first equal delegate is removed.
						if ((tmpSinkHelper.m_OnStateChangedDelegate != null) && (tmpSinkHelper.m_OnStateChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// tmpCnt counts sinks before removal, so 1 means the list is now
								// empty and the connection point can go.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							// Stops after one removal; any duplicate registrations of the same
							// handler remain.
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
		/// Adds a new event handler for the ICPBeamEvents.OnScanPatterningStateChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler eventHandler)
		{

			// Same steps as add_OnStateChanged; only the sink's OnScanPatterningStateChanged field
			// receives the handler.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ICPBeamEvents_SinkHelper tmpSinkHelper = new ICPBeamEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnScanPatterningStateChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ICPBeamEvents.OnScanPatterningStateChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ICPBeamEvents_SinkHelper tmpSinkHelper = (ICPBeamEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Only sinks created by add_OnScanPatterningStateChanged can match.
						if ((tmpSinkHelper.m_OnScanPatterningStateChangedDelegate != null) && (tmpSinkHelper.m_OnScanPatterningStateChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// Reached only when this was the last sink of any beam event.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Adds a new event handler for the ICPBeamEvents.OnExpectedBeamCurrentsChanged event.
		/// </summary>
		/// <param name="handler">New event handler.</param>
		public void add_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler eventHandler)
		{

			// Same steps as the other beam add methods; only the OnExpectedBeamCurrentsChanged
			// field is set.
			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null) { Init(); }
				ICPBeamEvents_SinkHelper tmpSinkHelper = new ICPBeamEvents_SinkHelper();
				int tmpCookie = 0;
				m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
				tmpSinkHelper.m_dwCookie = tmpCookie;
				tmpSinkHelper.m_OnExpectedBeamCurrentsChangedDelegate = eventHandler;
				m_aEventSinkHelpers.Add(tmpSinkHelper);
			}
			finally
			{
				System.Threading.Monitor.Exit(this);
			}

		}


		/// <summary>
		/// Removes an event handler from ICPBeamEvents.OnExpectedBeamCurrentsChanged event.
		/// </summary>
		/// <param name="handler">Event handler to remove.</param>
		public void remove_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler eventHandler)
		{

			System.Threading.Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int tmpCnt = m_aEventSinkHelpers.Count;
					for (int i = 0; i < tmpCnt; i++)
					{
						ICPBeamEvents_SinkHelper tmpSinkHelper = (ICPBeamEvents_SinkHelper)m_aEventSinkHelpers[i];
						// Compares against sinks created by add_OnExpectedBeamCurrentsChanged
						// only.
						if ((tmpSinkHelper.m_OnExpectedBeamCurrentsChangedDelegate != null) && (tmpSinkHelper.m_OnExpectedBeamCurrentsChangedDelegate.Equals(eventHandler)))
						{
							m_aEventSinkHelpers.RemoveAt(i);
							m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
							// AddRef()/Release() managing
							if (tmpCnt == 1)
							{
								// Releases the shared connection point once the list has been
								// emptied, so the next add runs Init again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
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
		/// Stores the container; the cast throws InvalidCastException if the object lacks
		/// IConnectionPointContainer, and no lookup happens until the first add.
		/// </summary>
		public ICPBeamEvents_EventProvider(object aContainer)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)aContainer;
		}

		/// <summary>
		/// Unadvises all remaining beam sinks, releases the connection point and clears both
		/// fields. Calling it again does nothing inside the lock because the connection point is
		/// already null.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Every listed sink still holds a valid cookie, because removed sinks leave
					// the list before their Unadvise.
					foreach (ICPBeamEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}
	//ICPBeamEvents_EventProvider Class
	#endregion

	#region IOmniProbeEvents_SinkHelper Class

	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	public sealed class IOmniProbeEvents_SinkHelper : IOmniProbeEvents
	{

		/// <summary>
		/// Called by the event source on this sink; passes the new state on only when a handler has
		/// been set.
		/// </summary>
		public void OnStateChanged(enOmniProbeState newState)
		{
			if (m_OnStateChangedDelegate != null)
				m_OnStateChangedDelegate(newState);
		}

		/// <summary>
		/// The only delegate on this sink; while it is null, OnStateChanged calls are ignored.
		/// </summary>
		public IOmniProbeEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

		/// <summary>
		/// Holds the Advise cookie that Unadvise needs; it is zero until the cookie is stored.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Only code in this assembly creates these sinks. They start with no handler and cookie 0.
		/// </summary>
		internal IOmniProbeEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
		}

	}
	//IOmniProbeEvents_SinkHelper

	#endregion

	#endregion

}
//namespace Rendario.XT.Instrument.gen
