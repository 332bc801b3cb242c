using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
	// -- _IMessageListEvents_EventProvider --
	// -- Implementation of connection point container for interface _IMessageListEvents.
	// -- WARNING: Do not mofify this code, otherwise your changes 
	// -- will be lost when code is regenerated.
	//
	//
	internal sealed class IMessageListEvents_EventProvider : 
		IMessageListEvents_Event, IDisposable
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
			Guid gPaulsIID = new System.Guid("c3c35afd-4063-4ae1-9728-5d43e8b6506c");
			m_ConnectionPointContainer.FindConnectionPoint(ref gPaulsIID, out pCP);
			m_ConnectionPoint = pCP;
			// Initialize the connection point cookie.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Default method used to assign connection point container during constructoin.
		/// </summary>
		public IMessageListEvents_EventProvider(System.Object RCW)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)RCW;
		}
		
		/// <summary>
		/// Implementation of all add_ methods which can be called by the client.
		/// </summary>
		public void add_OnMessageListEntryAdded(IMessageListEvents_OnMessageListEntryAddedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IMessageListEvents_SinkHelper aEventSinkHelper = new IMessageListEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnMessageListEntryAddedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnMessageListEntryRetracted(IMessageListEvents_OnMessageListEntryRetractedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IMessageListEvents_SinkHelper aEventSinkHelper = new IMessageListEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnMessageListEntryRetractedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		public void add_OnMessageListEmptied(IMessageListEvents_OnMessageListEmptiedEventHandler EventSink)
		{
			lock(this)
			{
				// If there is not a connection point active then init one
				if(m_ConnectionPoint == null) Init();
				// Setup the connection point sink
				IMessageListEvents_SinkHelper aEventSinkHelper = new IMessageListEvents_SinkHelper();
				Int32 nConnectionPointCookie = 0;
				m_ConnectionPoint.Advise(aEventSinkHelper, out nConnectionPointCookie);
				// Setup the appropriate sink helper with the cookie and delegate
				aEventSinkHelper.m_dwCookie = nConnectionPointCookie;
				aEventSinkHelper.m_OnMessageListEmptiedDelegate = EventSink;
				// Add this sink helper to sink helper array
				m_aEventSinkHelpers.Add(aEventSinkHelper);
			}
		}
		
		/// <summary>
		/// Implementation of all remove_ methods which can be called by the client.
		/// </summary>
		public void remove_OnMessageListEntryAdded(IMessageListEvents_OnMessageListEntryAddedEventHandler EventSink)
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
						IMessageListEvents_SinkHelper aEventSinkHelper = (IMessageListEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnMessageListEntryAddedDelegate != null && aEventSinkHelper.m_OnMessageListEntryAddedDelegate.Equals(EventSink))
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
		public void remove_OnMessageListEntryRetracted(IMessageListEvents_OnMessageListEntryRetractedEventHandler EventSink)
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
						IMessageListEvents_SinkHelper aEventSinkHelper = (IMessageListEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnMessageListEntryRetractedDelegate != null && aEventSinkHelper.m_OnMessageListEntryRetractedDelegate.Equals(EventSink))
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
		public void remove_OnMessageListEmptied(IMessageListEvents_OnMessageListEmptiedEventHandler EventSink)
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
						IMessageListEvents_SinkHelper aEventSinkHelper = (IMessageListEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						if(aEventSinkHelper.m_OnMessageListEmptiedDelegate != null && aEventSinkHelper.m_OnMessageListEmptiedDelegate.Equals(EventSink))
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
					Int32 nNbrOfSinks = m_aEventSinkHelpers.Count;
					for(Int32 nCookie = 0; nCookie < nNbrOfSinks; nCookie++)
					{
						IMessageListEvents_SinkHelper aEventSinkHelper = (IMessageListEvents_SinkHelper)m_aEventSinkHelpers[nCookie];
						m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
					}
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize (this);
		}
	}
}
