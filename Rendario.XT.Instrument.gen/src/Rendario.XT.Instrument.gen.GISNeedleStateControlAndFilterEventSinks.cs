/*
 * Bridges COM connection-point events to .NET delegates for two event sources: a needle-state
 * control interface and a filter interface. Each provider keeps the COM object's connection-point
 * container. It looks up one connection point lazily when the first handler is added, then advises
 * one new sink helper per added handler and keeps the helpers, with their cookies, in a single
 * list. Each sink helper forwards only the callback whose delegate field the add method filled.
 * Removing the last helper, or calling Dispose, releases the connection point, so a later add
 * starts again through Init, and every subscription change holds the provider instance's monitor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class IGISNeedleStateControlEvents_EventProvider : IGISNeedleStateControlEvents_Event, IDisposable
	{

		
		
		/// <summary>
		/// COM object passed to the constructor and kept for the provider's whole life, so Init can
		/// look up the connection point again after it has been released.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Advised sink helpers for every event kind of this provider together, in the order they
		/// were added; each holds one delegate and its cookie. Null before the first add and again
		/// after the last remove or Dispose.
		/// </summary>
		private global::System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until Init runs and reset to null when the last helper is removed or on Dispose;
		/// the add methods test this field to decide whether Init is needed.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Asks the container for the connection point of the event interface identified by the
		/// GUID below and starts an empty helper list. A failing result from FindConnectionPoint
		/// surfaces as an exception before either field is assigned, so the next add simply retries
		/// Init.
		/// </summary>
		private void Init()
		{
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
			// The Guid(byte[]) constructor takes exactly 16 bytes in its field order.
			Guid riid = new Guid(new byte[] { 
		205, 45, 231, 210, 126, 211, 116, 68, 172, 240, 150, 85, 182, 152, 130, 133
	 });
			m_ConnectionPointContainer.FindConnectionPoint(ref riid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			// A fresh list each time, because the previous one was dropped when the connection
			// point was released.
			m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}
		
		/// <summary>
		/// Subscribes one handler by advising a dedicated sink helper whose only filled delegate is
		/// the value-changed one. Adding the same handler twice advises two helpers, each holding
		/// the handler.
		/// </summary>
		public void add_OnValueChanged(IGISNeedleStateControlEvents_OnValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// Lazy setup: the first add, or the first add after the last remove or Dispose,
				// looks up the connection point.
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				// If Advise throws, the helper is never added to the list, and the finally block
				// still releases the monitor.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				// The cookie is the only key Unadvise accepts, so it travels with the helper until
				// removal.
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnValueChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Unsubscribes the first helper, in add order, whose value-changed delegate equals the
		/// handler. Helpers added for other events have a null delegate in this slot and are
		/// skipped. Delegate equality compares target and method, so a new delegate wrapping the
		/// same method on the same object still matches. A handler that was never added, or a call
		/// before any add, changes nothing.
		/// </summary>
		public void remove_OnValueChanged(IGISNeedleStateControlEvents_OnValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					// Taken before RemoveAt; it counts helpers of all events and decides below
					// whether this was the last one.
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnValueChangedDelegate != null && sinkHelper.m_OnValueChangedDelegate.Equals(handler))
							{
								// Only one helper is removed per call and the loop exits right
								// after, so the index shift caused by RemoveAt never disturbs the
								// scan.
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: with three helpers advised, count is 3, so the
								// connection point stays open for the other two. With one helper,
								// count is 1, the list is now empty, and the connection point is
								// released and both fields reset.
								if (count > 1)
									break;
								// The next add sees the null connection point and calls Init for a
								// fresh one.
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Shares the helper list and connection point with every other event of this provider, so
		/// the connection point opened here stays open while any handler of any event remains.
		/// </summary>
		public void add_OnTargetValueChanged(IGISNeedleStateControlEvents_OnTargetValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnTargetValueChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The last-helper test counts helpers of all events. Removing the only target-value
		/// handler while an error handler is still advised keeps the connection point open.
		/// </summary>
		public void remove_OnTargetValueChanged(IGISNeedleStateControlEvents_OnTargetValueChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnTargetValueChangedDelegate != null && sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Each handler gets its own cookie, so one handler can be unadvised without touching the
		/// others.
		/// </summary>
		public void add_OnFinished(IGISNeedleStateControlEvents_OnFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnFinishedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// If Unadvise throws, the helper has already left the list, and the exception propagates
		/// after the finally block exits the monitor.
		/// </summary>
		public void remove_OnFinished(IGISNeedleStateControlEvents_OnFinishedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnFinishedDelegate != null && sinkHelper.m_OnFinishedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Init runs only while the connection point is null, so the lookup happens once per
		/// subscription period, not once per handler.
		/// </summary>
		public void add_OnControllableChanged(IGISNeedleStateControlEvents_OnControllableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnControllableChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// When two helpers hold equal delegates, only the earlier one is removed; a second call
		/// removes the other.
		/// </summary>
		public void remove_OnControllableChanged(IGISNeedleStateControlEvents_OnControllableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnControllableChangedDelegate != null && sinkHelper.m_OnControllableChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Monitor.Enter here and lock(this) in Dispose use the same monitor, so adding and
		/// disposing cannot overlap.
		/// </summary>
		public void add_OnAbortableChanged(IGISNeedleStateControlEvents_OnAbortableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnAbortableChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// A null list means nothing is advised or the provider was disposed; the call then returns
		/// without touching the connection point.
		/// </summary>
		public void remove_OnAbortableChanged(IGISNeedleStateControlEvents_OnAbortableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnAbortableChangedDelegate != null && sinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// The helper stores the cookie only after Advise succeeds, so a stored helper always has a
		/// cookie the connection point issued.
		/// </summary>
		public void add_OnStateAllowedChanged(IGISNeedleStateControlEvents_OnStateAllowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnStateAllowedChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Example: handlers A and B added in that order. Removing B checks index 0 (A, no match),
		/// then index 1 (B), removes it with count 2, and keeps the connection point for A.
		/// </summary>
		public void remove_OnStateAllowedChanged(IGISNeedleStateControlEvents_OnStateAllowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnStateAllowedChangedDelegate != null && sinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Fills only the state-disallowed slot; the helper's other delegate fields keep their
		/// initial values.
		/// </summary>
		public void add_OnStateDisallowedChanged(IGISNeedleStateControlEvents_OnStateDisallowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnStateDisallowedChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Matches only on the state-disallowed delegate, so the same method subscribed to another
		/// event of this provider is not affected.
		/// </summary>
		public void remove_OnStateDisallowedChanged(IGISNeedleStateControlEvents_OnStateDisallowedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnStateDisallowedChangedDelegate != null && sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Subscribes the error handler through its own helper and cookie, like the other events.
		/// </summary>
		public void add_OnError(IGISNeedleStateControlEvents_OnErrorEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnErrorDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Removing the last error handler releases the connection point only if no helper for
		/// another event remains.
		/// </summary>
		public void remove_OnError(IGISNeedleStateControlEvents_OnErrorEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		
		/// <summary>
		/// Fills the synchronized-changed slot of a fresh helper.
		/// </summary>
		public void add__OnSynchronizedChanged(IGISNeedleStateControlEvents__OnSynchronizedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_ConnectionPoint == null)
					Init();
				IGISNeedleStateControlEvents_SinkHelper sinkHelper = new IGISNeedleStateControlEvents_SinkHelper();
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m__OnSynchronizedChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Scans for the synchronized-changed delegate only; helpers for other events are passed
		/// over.
		/// </summary>
		public void remove__OnSynchronizedChanged(IGISNeedleStateControlEvents__OnSynchronizedChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (m_aEventSinkHelpers != null)
				{
					int count = m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < count)
					{
						do
						{
							IGISNeedleStateControlEvents_SinkHelper sinkHelper = (IGISNeedleStateControlEvents_SinkHelper)m_aEventSinkHelpers[index];
							if (sinkHelper.m__OnSynchronizedChangedDelegate != null && sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))
							{
								m_aEventSinkHelpers.RemoveAt(index);
								m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (count > 1)
									break;
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							++index;
						}
						while (index < count);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Stores the container only; no COM call is made until the first handler is added. An
		/// object that does not implement IConnectionPointContainer fails here with an
		/// InvalidCastException.
		/// </summary>
		public IGISNeedleStateControlEvents_EventProvider(object container)
		{
			m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each remaining helper is unadvised by its cookie, in add order, before the
					// release. A second Dispose finds a null connection point and skips this
					// block.
					foreach (IGISNeedleStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs on every call, even when there was nothing to release.
			GC.SuppressFinalize(this);
		}
	}
	
}
namespace Rendario.XT.Instrument.gen
{
	/// <summary>
	/// Receives COM callbacks for the filter event interface and forwards each one to its delegate
	/// field, doing nothing when that field is null. The attributes hide the class in type
	/// libraries and give it no class interface, so COM reaches it only through IFilterEvents. Each
	/// provider add method fills one delegate, so only that event's callback reaches client code
	/// through this helper.
	/// </summary>
	[global::System.Runtime.InteropServices.TypeLibTypeAttribute(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[global::System.Runtime.InteropServices.ClassInterfaceAttribute(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IFilterEvents_SinkHelper : IFilterEvents
	{
		// Holder for client delegates
		// Note - one member for each method in the event's source interface
		public IFilterEvents_OnFilterTypeChangedEventHandler m_OnFilterTypeChangedDelegate;
		/// <summary>
		/// Public so the provider can fill the matching slot directly after Advise.
		/// </summary>
		public IFilterEvents_OnFilterSettingsChangedEventHandler m_OnFilterSettingsChangedDelegate;
		public IFilterEvents_OnNumberOfFramesChangedEventHandler m_OnNumberOfFramesChangedDelegate;
		public IFilterEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		public IFilterEvents_OnFilterRestartedEventHandler m_OnFilterRestartedDelegate;

		/// <summary>
		/// Cookie returned by Advise; the provider passes it back to Unadvise. Zero until the
		/// helper is advised.
		/// </summary>
		public int m_dwCookie;

		// Implementation of methods in the event's source interface
		public void OnFilterTypeChanged(enFilterType eFilter)
		{
			// The null check also covers a callback that arrives after Advise but before the
			// provider assigns the delegate; such a call is dropped.
			if (m_OnFilterTypeChangedDelegate != null)
				m_OnFilterTypeChangedDelegate(eFilter);
		}

		/// <summary>
		/// Passes the filter kind and the setting index through unchanged.
		/// </summary>
		public void OnFilterSettingsChanged(enFilterType eFilter, int iSetting)
		{
			if (m_OnFilterSettingsChangedDelegate != null)
				m_OnFilterSettingsChangedDelegate(eFilter, iSetting);
		}

		public void OnNumberOfFramesChanged(int NumberOfFrames)
		{
			if (m_OnNumberOfFramesChangedDelegate != null)
				m_OnNumberOfFramesChangedDelegate(NumberOfFrames);
		}

		public void OnControllableChanged(int Controllable)
		{
			if (m_OnControllableChangedDelegate != null)
				m_OnControllableChangedDelegate(Controllable);
		}

		public void OnFilterRestarted()
		{
			if (m_OnFilterRestartedDelegate != null)
				m_OnFilterRestartedDelegate();
		}

		// Constructor for the sink helper - initialize all delegates to null
		internal IFilterEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnFilterTypeChangedDelegate = null;
			m_OnFilterSettingsChangedDelegate = null;
			m_OnNumberOfFramesChangedDelegate = null;
			m_OnControllableChangedDelegate = null;
			m_OnFilterRestartedDelegate = null;
		}
	}
	// IConnectionPoint event provider class
	//
	// This class contains the IConnectionPoint / .Net Event generation code.
	//
	internal sealed partial class IFilterEvents_EventProvider : IFilterEvents_Event, IDisposable
	{
		// IConnectionPoint members
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Helpers for all five filter events share this list, so the connection point stays open
		/// while any of them remains.
		/// </summary>
		private global::System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until Init and after the last remove or Dispose; the add methods test it to decide
		/// whether Init is needed.
		/// </summary>
		private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// IConnectionPoint related functions
	
		private void Init()
		{
			// Same lookup as the needle-state provider, but for the filter event interface's GUID;
			// the list is created only after the connection point has been found.
			global::System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			System.Guid guid = new Guid(new byte[] { 
		231, 26, 95, 94, 114, 225, 83, 78, 147, 195, 186, 14, 149, 154, 71, 89
	 });
			m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
			m_ConnectionPoint = pCP;
			m_aEventSinkHelpers = new global::System.Collections.ArrayList();
		}

		// Per Event add/remove functions
		
		public void add_OnFilterTypeChanged(IFilterEvents_OnFilterTypeChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// note: m_ConnectionPoint != null if & only if m_aEventSinkHelpers != null
				if (m_ConnectionPoint == null)
					Init();

				// Set up the delegate to be invoked on an event callback.
				IFilterEvents_SinkHelper sinkHelper = new IFilterEvents_SinkHelper();

				// Request callbacks from the COM object. 
				// When callbacks are received, they will invoke the stored delegate.
				int cookie = 0;
				// Advise is called while the monitor is held, so a concurrent remove cannot see
				// this helper until it is fully stored with its cookie.
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnFilterTypeChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	
		/// <summary>
		/// Stops at the first helper, in add order, whose filter-type delegate equals the handler,
		/// and removes only that one.
		/// </summary>
		public void remove_OnFilterTypeChanged(IFilterEvents_OnFilterTypeChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// Look for the helper object with the matching delegate.
					int cnt = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < cnt)
					{
						do
						{
							IFilterEvents_SinkHelper sinkHelper = (IFilterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnFilterTypeChangedDelegate != null && sinkHelper.m_OnFilterTypeChangedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								// If all handlers are gone, release the connection point.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								// Example: cnt 2 keeps the connection point for the remaining
								// helper; cnt 1 means the list is now empty, so the branch below
								// releases it.
								if (cnt > 1)
									break;
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							else
								index++;
						}
						while (index < cnt);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Fills the filter-settings slot of a fresh helper; the other four slots remain null.
		/// </summary>
		public void add_OnFilterSettingsChanged(IFilterEvents_OnFilterSettingsChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// note: m_ConnectionPoint != null if & only if m_aEventSinkHelpers != null
				if (m_ConnectionPoint == null)
					Init();

				// Set up the delegate to be invoked on an event callback.
				IFilterEvents_SinkHelper sinkHelper = new IFilterEvents_SinkHelper();

				// Request callbacks from the COM object. 
				// When callbacks are received, they will invoke the stored delegate.
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnFilterSettingsChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	
		/// <summary>
		/// Matches only on the filter-settings delegate; helpers for other filter events are
		/// skipped.
		/// </summary>
		public void remove_OnFilterSettingsChanged(IFilterEvents_OnFilterSettingsChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// Look for the helper object with the matching delegate.
					int cnt = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < cnt)
					{
						do
						{
							IFilterEvents_SinkHelper sinkHelper = (IFilterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnFilterSettingsChangedDelegate != null && sinkHelper.m_OnFilterSettingsChangedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								// If all handlers are gone, release the connection point.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (cnt > 1)
									break;
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							else
								index++;
						}
						while (index < cnt);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Fills the frame-count slot of a fresh helper.
		/// </summary>
		public void add_OnNumberOfFramesChanged(IFilterEvents_OnNumberOfFramesChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// note: m_ConnectionPoint != null if & only if m_aEventSinkHelpers != null
				if (m_ConnectionPoint == null)
					Init();

				// Set up the delegate to be invoked on an event callback.
				IFilterEvents_SinkHelper sinkHelper = new IFilterEvents_SinkHelper();

				// Request callbacks from the COM object. 
				// When callbacks are received, they will invoke the stored delegate.
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnNumberOfFramesChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	
		/// <summary>
		/// Without a match the scan runs through all cnt helpers and the call returns with nothing
		/// changed.
		/// </summary>
		public void remove_OnNumberOfFramesChanged(IFilterEvents_OnNumberOfFramesChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// Look for the helper object with the matching delegate.
					int cnt = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < cnt)
					{
						do
						{
							IFilterEvents_SinkHelper sinkHelper = (IFilterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnNumberOfFramesChangedDelegate != null && sinkHelper.m_OnNumberOfFramesChangedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								// If all handlers are gone, release the connection point.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (cnt > 1)
									break;
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							else
								index++;
						}
						while (index < cnt);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// Separate from the needle-state provider's controllable-changed event; the two providers
		/// keep separate lists and connection points.
		/// </summary>
		public void add_OnControllableChanged(IFilterEvents_OnControllableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// note: m_ConnectionPoint != null if & only if m_aEventSinkHelpers != null
				if (m_ConnectionPoint == null)
					Init();

				// Set up the delegate to be invoked on an event callback.
				IFilterEvents_SinkHelper sinkHelper = new IFilterEvents_SinkHelper();

				// Request callbacks from the COM object. 
				// When callbacks are received, they will invoke the stored delegate.
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnControllableChangedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	
		/// <summary>
		/// Removes the earlier of two equal controllable-changed handlers; a second call removes
		/// the other.
		/// </summary>
		public void remove_OnControllableChanged(IFilterEvents_OnControllableChangedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// Look for the helper object with the matching delegate.
					int cnt = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < cnt)
					{
						do
						{
							IFilterEvents_SinkHelper sinkHelper = (IFilterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnControllableChangedDelegate != null && sinkHelper.m_OnControllableChangedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								// If all handlers are gone, release the connection point.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (cnt > 1)
									break;
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							else
								index++;
						}
						while (index < cnt);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
		/// <summary>
		/// The restart callback carries no arguments, so the handler gets no data about the
		/// restart.
		/// </summary>
		public void add_OnFilterRestarted(IFilterEvents_OnFilterRestartedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				// note: m_ConnectionPoint != null if & only if m_aEventSinkHelpers != null
				if (m_ConnectionPoint == null)
					Init();

				// Set up the delegate to be invoked on an event callback.
				IFilterEvents_SinkHelper sinkHelper = new IFilterEvents_SinkHelper();

				// Request callbacks from the COM object. 
				// When callbacks are received, they will invoke the stored delegate.
				int cookie = 0;
				m_ConnectionPoint.Advise(sinkHelper, out cookie);
				sinkHelper.m_dwCookie = cookie;
				sinkHelper.m_OnFilterRestartedDelegate = handler;
				this.m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				Monitor.Exit(this);
			}
		}
	
		/// <summary>
		/// When this removes the last helper of any filter event, the connection point is released
		/// and both fields reset to null.
		/// </summary>
		public void remove_OnFilterRestarted(IFilterEvents_OnFilterRestartedEventHandler handler)
		{
			Monitor.Enter(this);
			try
			{
				if (this.m_aEventSinkHelpers != null)
				{
					// Look for the helper object with the matching delegate.
					int cnt = this.m_aEventSinkHelpers.Count;
					int index = 0;
					if (0 < cnt)
					{
						do
						{
							IFilterEvents_SinkHelper sinkHelper = (IFilterEvents_SinkHelper)this.m_aEventSinkHelpers[index];
							if (sinkHelper.m_OnFilterRestartedDelegate != null && sinkHelper.m_OnFilterRestartedDelegate.Equals(handler))
							{
								this.m_aEventSinkHelpers.RemoveAt(index);
								// If all handlers are gone, release the connection point.
								this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
								if (cnt > 1)
									break;
								Marshal.ReleaseComObject(this.m_ConnectionPoint);
								this.m_ConnectionPoint = null;
								this.m_aEventSinkHelpers = null;
								break;
							}
							else
								index++;
						}
						while (index < cnt);
					}
				}
			}
			finally
			{
				Monitor.Exit(this);
			}
		}

		// Constructor
		public IFilterEvents_EventProvider(object container)
		{
			// No COM call is made here; the connection point is looked up on the first add.
			m_ConnectionPointContainer = (global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
		}
		// IDisposable
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises each remaining helper by its cookie before the release; a second
					// Dispose finds a null connection point and skips this block.
					foreach (IFilterEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}}
	
}
