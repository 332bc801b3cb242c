using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
	// -- __IControlItemHolderPresenceStateEvents_EventProvider --
	// -- Implementation of connection point container for interface _IControlItemHolderPresenceStateEvents.
	// -- WARNING: Do not mofify this code, otherwise your changes 
	// -- will be lost when code is regenerated.
	//
	//
	internal sealed class IControlItemHolderPresenceStateEvents_EventProvider : 
		IControlItemHolderPresenceStateEvents_Event, IDisposable
	{
		private IConnectionPointContainer			m_ConnectionPointContainer;
		private System.Collections.ArrayList		m_aEventSinkHelpers;
		private IConnectionPoint					m_ConnectionPoint;
		
		/// <summary>
		/// Initialize the connection point information and cookies list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint pCP = null;
			Guid gPaulsIID = new System.Guid("4ea8c5b6-3c5b-4e54-8c2d-b8db1e1a50c9");
			m_ConnectionPointContainer.FindConnectionPoint(ref gPaulsIID, out pCP);
			m_ConnectionPoint = pCP;
			// Initialize the connection point cookie.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Default method used to assign connection point container during constructoin.
		/// </summary>
		public IControlItemHolderPresenceStateEvents_EventProvider(System.Object RCW)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)RCW;
		}
		
		/// <summary>
		/// Implementation of all add_ methods which can be called by the client.
		/// </summary>
		public void add_OnValueChanged(IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnValueChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnTargetValueChanged(IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnTargetValueChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnFinished(IControlItemHolderPresenceStateEvents_OnFinishedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnFinishedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnControllableChanged(IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnControllableChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnAbortableChanged(IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnAbortableChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnStateAllowedChanged(IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnStateAllowedChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnStateDisallowedChanged(IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnStateDisallowedChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnError(IControlItemHolderPresenceStateEvents_OnErrorEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnErrorDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add__OnSynchronizedChanged(IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = new IControlItemHolderPresenceStateEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m__OnSynchronizedChangedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		
		/// <summary>
		/// Implementation of all remove_ methods which can be called by the client.
		/// </summary>
		public void remove_OnValueChanged(IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnValueChangedDelegate != null && aEventSinkHelper.m_OnValueChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnTargetValueChanged(IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnTargetValueChangedDelegate != null && aEventSinkHelper.m_OnTargetValueChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnFinished(IControlItemHolderPresenceStateEvents_OnFinishedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnFinishedDelegate != null && aEventSinkHelper.m_OnFinishedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnControllableChanged(IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnControllableChangedDelegate != null && aEventSinkHelper.m_OnControllableChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnAbortableChanged(IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnAbortableChangedDelegate != null && aEventSinkHelper.m_OnAbortableChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnStateAllowedChanged(IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnStateAllowedChangedDelegate != null && aEventSinkHelper.m_OnStateAllowedChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnStateDisallowedChanged(IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnStateDisallowedChangedDelegate != null && aEventSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove_OnError(IControlItemHolderPresenceStateEvents_OnErrorEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnErrorDelegate != null && aEventSinkHelper.m_OnErrorDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		public void remove__OnSynchronizedChanged(IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler EventSink)
		{
			lock(this)
			{
				if(m_aEventSinkHelpers != null)
				{
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					// Find the sink helper matching the passed delegate and unadvise it
					Int32 nCookie = 0;
					for(; nCookie < nNbrOfSinks; nCookie++)
					{
						IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper = (IControlItemHolderPresenceStateEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m__OnSynchronizedChangedDelegate != null && aEventSinkHelper.m__OnSynchronizedChangedDelegate.Equals(EventSink))
						{
							// Remove the sink helper from the sink helper array
							m_aEventSinkHelpers.RemoveAt(nCookie);
							// Unadvise the corresponding sink
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
							// If this was the last sink in the map then remove it from the connection point
							// and free its resources.
							if(nNbrOfSinks == 1)
							{
								Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
							}
							break;
						}
					}
				}
			}
		}
		
		// --
		// -- Dispose:
		// --   Unadvises every sink, releases the connection point and suppresses finalization
		// --   of this provider.
		// --
		public void Dispose()
		{
			lock(this)
			{
				if(m_ConnectionPoint != null)
				{
					if(m_aEventSinkHelpers != null)
					{
						foreach(IControlItemHolderPresenceStateEvents_SinkHelper aEventSinkHelper in m_aEventSinkHelpers)
							m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
						m_aEventSinkHelpers = null;
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
				}
			}
			GC.SuppressFinalize (this);
		}
	}
}
