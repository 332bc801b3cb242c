/*
 * Bridges COM connection-point events from an instrument object to .NET delegates, with one
 * provider and sink-helper pair per event interface. Each provider wraps the object's
 * IConnectionPointContainer and finds its connection point lazily, when the first handler is
 * added. For every handler it then creates a separate sink helper, Advises it, and keeps it with
 * its cookie in a list. The COM source calls the sink helper's interface methods, which forward to
 * the stored delegate when it is set. Removing the last helper, or calling Dispose, releases the
 * connection point, so a later add starts over from the lookup.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	#region IEventProvider
	/// <summary>
	/// This class helps to hook/unhook the event sink.
	/// </summary>
	internal sealed class IScanningEvents_EventProvider : IScanningEvents_Event, IDisposable
	{
		/// <summary>
		/// The COM object passed to the constructor, viewed as a connection point container; it is
		/// kept for the provider's whole lifetime so Init can run again after the connection point
		/// has been released.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Null until the first add, and null again after the last remove or Dispose. Init sets it
		/// together with m_aEventSinkHelpers and both are cleared together; add uses its null state
		/// to decide whether Init must run.
		/// </summary>
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// One IScanningEvents_SinkHelper per added handler, across all three events of this
		/// provider, in the order they were added; each entry holds the cookie needed to unadvise
		/// it.
		/// </summary>
		System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Looks up the connection point for the fixed interface ID below and starts an empty
		/// helper list. It is called only from the add accessors, under the lock, when
		/// m_ConnectionPoint is null; by then any earlier list has already been dropped by remove
		/// or Dispose.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pTempConnectionPoint = null;
			// The interface ID selects which outgoing interface of the container to connect to;
			// the sink helpers later passed to Advise must implement that same interface.
			System.Guid tmpGUID = new System.Guid(0x9F3756A5,0x9E1E,0x4F56,0x99,0xE5,0xF2,0x56,0xAE,0xB6,0x45,0xAF);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pTempConnectionPoint);
			m_ConnectionPoint = pTempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		public event IScanningEvents_OnScanPatternStateChangedEventHandler OnScanPatternStateChanged
		{
			// Every handler gets its own sink helper and its own Advise call, so two handlers mean
			// two connections and two cookies, even for the same event. Adding the same delegate
			// twice yields two helpers, and that handler then runs twice per event.
			add
			{
				// The lock covers the lazy Init and the list update together, so concurrent add,
				// remove and Dispose calls on this provider are serialized around the shared
				// fields.
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					IScanningEvents_SinkHelper tmpSinkHelper = new IScanningEvents_SinkHelper();
					int dwCookie = 0;
					// Advise runs before the delegate is stored, so an event raised in between
					// reaches the helper with a null delegate and is dropped by its null check. If
					// Advise throws, the helper is never added to the list.
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnScanPatternStateChangedDelegate = value;
					// The list entry is what lets remove and Dispose find this helper's cookie
					// later.
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			// Finds the first helper whose OnScanPatternStateChanged delegate equals value, so a
			// handler added twice needs two removes. Helpers for the other two events have this
			// field null and are passed over. An unknown handler, or a call while no connection
			// exists, changes nothing.
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					// nCount is the list size before removal, so nCount == 1 below means the
					// matched helper was the last one of any event. Example: with helpers for a
					// pattern handler S and a resolution handler R, removing R sees nCount 2 and
					// keeps the connection; removing S afterwards sees nCount 1 and releases it.
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IScanningEvents_SinkHelper tmpSinkHelper = (IScanningEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnScanPatternStateChangedDelegate != null && tmpSinkHelper.m_OnScanPatternStateChangedDelegate.Equals (value))
						{
							// The list is changed inside the loop; this works only because the
							// break below ends the loop before another index is read.
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								// Nulling both fields returns the provider to its unconnected
								// state, so the next add calls Init and looks the connection point
								// up again.
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same connection point and helper list as OnScanPatternStateChanged; only the
		/// delegate field filled in on each helper differs.
		/// </summary>
		public event IScanningEvents_OnResolutionChangedEventHandler OnResolutionChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					IScanningEvents_SinkHelper tmpSinkHelper = new IScanningEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					// Only the resolution field is set, so this helper forwards
					// OnResolutionChanged and ignores the interface's other two callbacks.
					tmpSinkHelper.m_OnResolutionChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IScanningEvents_SinkHelper tmpSinkHelper = (IScanningEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnResolutionChangedDelegate != null && tmpSinkHelper.m_OnResolutionChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Removing this event's last handler releases the shared connection point only when no
		/// helper of the other two events remains, because the test below counts the whole list.
		/// </summary>
		public event IScanningEvents_OnResolutionControllableChangedEventHandler OnResolutionControllableChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					IScanningEvents_SinkHelper tmpSinkHelper = new IScanningEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnResolutionControllableChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IScanningEvents_SinkHelper tmpSinkHelper = (IScanningEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnResolutionControllableChangedDelegate != null && tmpSinkHelper.m_OnResolutionControllableChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Only stores the container; no connection is made until the first handler is added. The
		/// cast throws InvalidCastException when objectWithEvents does not implement
		/// IConnectionPointContainer, while a null argument is stored as is and fails only at the
		/// first add.
		/// </summary>
		public IScanningEvents_EventProvider (Object objectWithEvents)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithEvents;
		}

		/// <summary>
		/// Unadvises any sinks still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose ()
		{
			// The same lock as add and remove keeps Dispose from running between an Advise and the
			// list update. A second Dispose finds m_ConnectionPoint null and skips the block.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Every helper still in the list is unadvised, whichever event it serves,
					// before the connection point itself is released.
					foreach (IScanningEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize (this);
		}

	}
	#endregion

	#region Sink Helper

	/// <summary>
	/// Receives the COM callbacks for IScanningEvents. ClassInterfaceType.None generates no class
	/// interface, so COM reaches the object only through the implemented event interface, and
	/// FHidden marks the type as hidden in a type library. The provider creates one instance per
	/// handler and sets at most one of its three delegate fields.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType (System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IScanningEvents_SinkHelper : IScanningEvents
	{
		/// <summary>
		/// Filled in by the provider's add accessor; left null on helpers that serve the other two
		/// events.
		/// </summary>
		public IScanningEvents_OnScanPatternStateChangedEventHandler m_OnScanPatternStateChangedDelegate = null;
		public IScanningEvents_OnResolutionChangedEventHandler m_OnResolutionChangedDelegate = null;
		public IScanningEvents_OnResolutionControllableChangedEventHandler m_OnResolutionControllableChangedDelegate = null;
		/// <summary>
		/// The connection cookie returned by Advise; it is stored after the helper is created and
		/// passed back to Unadvise on remove or Dispose.
		/// </summary>
		public int m_dwCookie = 0;

		/// <summary>
		/// Instances come from the providers in this assembly, not from outside callers.
		/// </summary>
		internal IScanningEvents_SinkHelper ()
		{
		}

		/// <summary>
		/// Called by the event source through IScanningEvents. The null check drops the callback
		/// for helpers that serve another event, and for a helper whose Advise has completed but
		/// whose delegate is not yet stored.
		/// </summary>
		public void OnScanPatternStateChanged (enBeamScanPatternState State)
		{
			//Forward the event
			if (m_OnScanPatternStateChangedDelegate != null)
				m_OnScanPatternStateChangedDelegate (State);
		}

		/// <summary>
		/// Width, Height and Depth are passed to the handler unchanged, in the same order.
		/// </summary>
		public void OnResolutionChanged (int Width, int Height, int Depth)
		{
			//Forward the event
			if (m_OnResolutionChangedDelegate != null)
				m_OnResolutionChangedDelegate (Width, Height, Depth);
		}

		/// <summary>
		/// ResolutionControllable is forwarded as the int it arrives as, with no conversion.
		/// </summary>
		public void OnResolutionControllableChanged (int ResolutionControllable)
		{
			//Forward the event
			if (m_OnResolutionControllableChangedDelegate != null)
				m_OnResolutionControllableChangedDelegate (ResolutionControllable);
		}


	}
	#endregion

	#region IEventProvider
	/// <summary>
	/// This class helps to hook/unhook the event sink.
	/// </summary>
	internal sealed class IManualLoaderEvents_EventProvider : IManualLoaderEvents_Event, IDisposable
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		System.Collections.ArrayList m_aEventSinkHelpers;

		/// <summary>
		/// Same lazy lookup as in the scanning provider, with this interface's own ID; it runs on
		/// the first add and again after the connection point has been released.
		/// </summary>
		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pTempConnectionPoint = null;
			System.Guid tmpGUID = new System.Guid(0x68BF979F,0xBDAA,0x4FDD,0xAB,0xFE,0x60,0x64,0x4A,0x2C,0xAF,0x5E);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pTempConnectionPoint);
			m_ConnectionPoint = pTempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		/// <summary>
		/// The only event of this provider, so every helper in the list serves it, and the nCount
		/// == 1 test in remove fires when its last handler goes.
		/// </summary>
		public event IManualLoaderEvents_OnStateChangedEventHandler OnStateChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					IManualLoaderEvents_SinkHelper tmpSinkHelper = new IManualLoaderEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnStateChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					// Example: adding handlers A, B and then A again gives three helpers. Removing
					// A unadvises only the first of them, leaving B and the second A. The
					// connection stays open until a remove finds a single entry left.
					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IManualLoaderEvents_SinkHelper tmpSinkHelper = (IManualLoaderEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnStateChangedDelegate != null && tmpSinkHelper.m_OnStateChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		/// <summary>
		/// As in the other providers, no COM call happens here; the connection point lookup waits
		/// for the first add.
		/// </summary>
		public IManualLoaderEvents_EventProvider (Object objectWithEvents)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithEvents;
		}

		/// <summary>
		/// Unadvises any sinks still advised and releases the connection point.
		/// </summary>
		public void Dispose ()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IManualLoaderEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize (this);
		}

	}
	#endregion

	#region Sink Helper

	/// <summary>
	/// Sink for IManualLoaderEvents holding a single delegate; m_dwCookie ties the instance to its
	/// connection so the provider can unadvise it.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType (System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IManualLoaderEvents_SinkHelper : IManualLoaderEvents
	{
		public IManualLoaderEvents_OnStateChangedEventHandler m_OnStateChangedDelegate = null;
		public int m_dwCookie = 0;

		internal IManualLoaderEvents_SinkHelper ()
		{
		}

		/// <summary>
		/// Forwards the loader state value unchanged; with no delegate stored, the call returns
		/// without doing anything.
		/// </summary>
		public void OnStateChanged (enManualLoaderState State)
		{
			//Forward the event
			if (m_OnStateChangedDelegate != null)
				m_OnStateChangedDelegate (State);
		}


	}
	#endregion

	#region IEventProvider
	/// <summary>
	/// This class helps to hook/unhook the event sink.
	/// </summary>
	internal sealed class IChargeNeutralizerEvents_EventProvider : IChargeNeutralizerEvents_Event, IDisposable
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		System.Collections.ArrayList m_aEventSinkHelpers;

		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pTempConnectionPoint = null;
			System.Guid tmpGUID = new System.Guid(0x9D949C6A,0x855F,0x4D9E,0x93,0x25,0xD5,0x7D,0x84,0x50,0x53,0xFC);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pTempConnectionPoint);
			m_ConnectionPoint = pTempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		public event IChargeNeutralizerEvents_OnChargeNeutralizerStateChangedEventHandler OnChargeNeutralizerStateChanged
		{
			add
			{
				lock (this)
				{
					// add tests m_ConnectionPoint while remove tests m_aEventSinkHelpers; since
					// the two are set and cleared together, either one shows whether a connection
					// is open.
					if (m_ConnectionPoint == null)
						this.Init();

					IChargeNeutralizerEvents_SinkHelper tmpSinkHelper = new IChargeNeutralizerEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnChargeNeutralizerStateChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			// A remove for a handler that was never added leaves the connection and list
			// untouched, because the loop simply finds no match.
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IChargeNeutralizerEvents_SinkHelper tmpSinkHelper = (IChargeNeutralizerEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnChargeNeutralizerStateChangedDelegate != null && tmpSinkHelper.m_OnChargeNeutralizerStateChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public IChargeNeutralizerEvents_EventProvider (Object objectWithEvents)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithEvents;
		}

		public void Dispose ()
		{
			// Unadvises any sinks still advised and releases the connection point.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IChargeNeutralizerEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize (this);
		}

	}
	#endregion

	#region Sink Helper

	/// <summary>
	/// Sink for IChargeNeutralizerEvents; it is created per handler by the provider above and
	/// advised on that provider's connection point.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType (System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IChargeNeutralizerEvents_SinkHelper : IChargeNeutralizerEvents
	{
		public IChargeNeutralizerEvents_OnChargeNeutralizerStateChangedEventHandler m_OnChargeNeutralizerStateChangedDelegate = null;
		public int m_dwCookie = 0;

		internal IChargeNeutralizerEvents_SinkHelper ()
		{
		}

		/// <summary>
		/// Passes the neutralizer state straight to the stored handler, or does nothing when none
		/// is set.
		/// </summary>
		public void OnChargeNeutralizerStateChanged (enChargeNeutralizerState State)
		{
			//Forward the event
			if (m_OnChargeNeutralizerStateChangedDelegate != null)
				m_OnChargeNeutralizerStateChangedDelegate (State);
		}


	}
	#endregion

	#region IEventProvider
	/// <summary>
	/// This class helps to hook/unhook the event sink.
	/// </summary>
	internal sealed class IRetractableMinipixStateEvents_EventProvider : IRetractableMinipixStateEvents_Event, IDisposable
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		System.Collections.ArrayList m_aEventSinkHelpers;

		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pTempConnectionPoint = null;
			System.Guid tmpGUID = new System.Guid(0xE460C1C7,0xA66A,0x4402,0xA3,0xBA,0xE8,0x59,0x14,0xDB,0x9B,0xA1);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pTempConnectionPoint);
			m_ConnectionPoint = pTempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		public event IRetractableMinipixStateEvents_OnStateChangedEventHandler OnStateChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					IRetractableMinipixStateEvents_SinkHelper tmpSinkHelper = new IRetractableMinipixStateEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnStateChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			// After the last handler has been removed, the list is null and any further remove
			// returns at once.
			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IRetractableMinipixStateEvents_SinkHelper tmpSinkHelper = (IRetractableMinipixStateEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnStateChangedDelegate != null && tmpSinkHelper.m_OnStateChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public IRetractableMinipixStateEvents_EventProvider (Object objectWithEvents)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithEvents;
		}

		public void Dispose ()
		{
			// Unadvises any sinks still advised and releases the connection point.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IRetractableMinipixStateEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize (this);
		}

	}
	#endregion

	#region Sink Helper

	/// <summary>
	/// Has the same OnStateChanged method name as the manual loader sink but takes
	/// enRetractableMinipixState, so it implements a different interface and is advised on a
	/// different connection point.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType (System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IRetractableMinipixStateEvents_SinkHelper : IRetractableMinipixStateEvents
	{
		public IRetractableMinipixStateEvents_OnStateChangedEventHandler m_OnStateChangedDelegate = null;
		public int m_dwCookie = 0;

		internal IRetractableMinipixStateEvents_SinkHelper ()
		{
		}

		/// <summary>
		/// Forwards the state value unchanged when a handler is stored.
		/// </summary>
		public void OnStateChanged (enRetractableMinipixState State)
		{
			//Forward the event
			if (m_OnStateChangedDelegate != null)
				m_OnStateChangedDelegate (State);
		}


	}

	#endregion


	#region IEventProvider
	/// <summary>
	/// This class helps to hook/unhook the event sink.
	/// </summary>
	internal sealed class ISimultaneousPortsApplicationsEvents_EventProvider : ISimultaneousPortsApplicationsEvents_Event, IDisposable
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		System.Collections.ArrayList m_aEventSinkHelpers;

		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pTempConnectionPoint = null;
			System.Guid tmpGUID = new System.Guid(0xE6D8461A,0x8E48,0x4B30,0x8E,0x15,0xFB,0x63,0x9D,0x69,0x9C,0x30);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pTempConnectionPoint);
			m_ConnectionPoint = pTempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		/// <summary>
		/// The callback carries no arguments, so handlers receive only the notification itself.
		/// </summary>
		public event ISimultaneousPortsApplicationsEvents_OnGasApplicationsChangedEventHandler OnGasApplicationsChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					ISimultaneousPortsApplicationsEvents_SinkHelper tmpSinkHelper = new ISimultaneousPortsApplicationsEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnGasApplicationsChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						ISimultaneousPortsApplicationsEvents_SinkHelper tmpSinkHelper = (ISimultaneousPortsApplicationsEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnGasApplicationsChangedDelegate != null && tmpSinkHelper.m_OnGasApplicationsChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public ISimultaneousPortsApplicationsEvents_EventProvider (Object objectWithEvents)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithEvents;
		}

		/// <summary>
		/// Unadvises every remaining helper and releases the connection point. A second call finds
		/// m_ConnectionPoint null and only suppresses finalization again.
		/// </summary>
		public void Dispose ()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (ISimultaneousPortsApplicationsEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize (this);
		}

	}
	#endregion

	#region Sink Helper

	[System.Runtime.InteropServices.TypeLibType (System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ISimultaneousPortsApplicationsEvents_SinkHelper : ISimultaneousPortsApplicationsEvents
	{
		public ISimultaneousPortsApplicationsEvents_OnGasApplicationsChangedEventHandler m_OnGasApplicationsChangedDelegate = null;
		public int m_dwCookie = 0;

		internal ISimultaneousPortsApplicationsEvents_SinkHelper ()
		{
		}

		/// <summary>
		/// Invokes the parameterless handler when one is stored; otherwise the notification is
		/// dropped.
		/// </summary>
		public void OnGasApplicationsChanged ()
		{
			//Forward the event
			if (m_OnGasApplicationsChangedDelegate != null)
				m_OnGasApplicationsChangedDelegate ();
		}


	}
	#endregion

	#region IEventProvider
	/// <summary>
	/// This class helps to hook/unhook the event sink.
	/// </summary>
	internal sealed class IMultiGisUnitEvents_EventProvider : IMultiGisUnitEvents_Event, IDisposable
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
		System.Collections.ArrayList m_aEventSinkHelpers;

		void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pTempConnectionPoint = null;
			System.Guid tmpGUID = new System.Guid(0xB18A1204,0x284C,0x44CB,0xBC,0xD2,0x17,0x58,0x7A,0x16,0xF9,0xC3);
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out pTempConnectionPoint);
			m_ConnectionPoint = pTempConnectionPoint;
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}
	
		/// <summary>
		/// Like the ports provider, this event carries no data; each handler still gets its own
		/// helper and cookie on the shared connection point.
		/// </summary>
		public event IMultiGisUnitEvents_OnGasesSettingsChangedEventHandler OnGasesSettingsChanged
		{
			add
			{
				lock (this)
				{
					if (m_ConnectionPoint == null)
						this.Init();

					IMultiGisUnitEvents_SinkHelper tmpSinkHelper = new IMultiGisUnitEvents_SinkHelper();
					int dwCookie = 0;
					m_ConnectionPoint.Advise (tmpSinkHelper, out dwCookie);
					tmpSinkHelper.m_dwCookie = dwCookie;
					tmpSinkHelper.m_OnGasesSettingsChangedDelegate = value;
					m_aEventSinkHelpers.Add (tmpSinkHelper);
				}	
			}

			remove
			{
				lock (this)
				{
					if (m_aEventSinkHelpers == null)
						return;

					int nCount = m_aEventSinkHelpers.Count;
					for (int i = 0; i < nCount; i++)
					{
						IMultiGisUnitEvents_SinkHelper tmpSinkHelper = (IMultiGisUnitEvents_SinkHelper)m_aEventSinkHelpers[i];
						if (tmpSinkHelper.m_OnGasesSettingsChangedDelegate != null && tmpSinkHelper.m_OnGasesSettingsChangedDelegate.Equals (value))
						{
							m_aEventSinkHelpers.RemoveAt (i);
							m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
							if (nCount == 1)
							{
								//we don't have any sinks anymore
								Marshal.ReleaseComObject (m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}

		public IMultiGisUnitEvents_EventProvider (Object objectWithEvents)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objectWithEvents;
		}

		/// <summary>
		/// Dispose clears the same state as removing the last handler, so a later add on this
		/// provider would run Init again and reconnect.
		/// </summary>
		public void Dispose ()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IMultiGisUnitEvents_SinkHelper tmpSinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise (tmpSinkHelper.m_dwCookie);
					Marshal.ReleaseComObject (m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize (this);
		}

	}
	#endregion

	#region Sink Helper

	[System.Runtime.InteropServices.TypeLibType (System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface (System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IMultiGisUnitEvents_SinkHelper : IMultiGisUnitEvents
	{
		public IMultiGisUnitEvents_OnGasesSettingsChangedEventHandler m_OnGasesSettingsChangedDelegate = null;
		public int m_dwCookie = 0;

		internal IMultiGisUnitEvents_SinkHelper ()
		{
		}

		/// <summary>
		/// Invokes the parameterless handler when one is stored; otherwise the notification is
		/// dropped.
		/// </summary>
		public void OnGasesSettingsChanged ()
		{
			//Forward the event
			if (m_OnGasesSettingsChangedDelegate != null)
				m_OnGasesSettingsChangedDelegate ();
		}


	}

	#endregion
}
