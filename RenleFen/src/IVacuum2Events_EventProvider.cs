/*
 * Bridges three vacuum events, StateChanged, ColumnValvesStateChanged and VacuumErrorOccurred,
 * from a COM connection point to .NET delegates. Each add creates a separate sink helper with only
 * that event's delegate set, and advises it separately. A source callback therefore reaches every
 * sink, and only the sinks made for that event forward it. All sinks share one list and one
 * connection point. Init connects lazily on the first add of any event; removing the last sink of
 * any kind, Dispose or finalization disconnects.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace RenleFen
{
internal sealed partial class IVacuum2Events_EventProvider : IVacuum2Events_Event, IDisposable 
{

/// <summary>
/// Held weakly so this provider does not keep the container alive; Init reads its Target.
/// </summary>
System.WeakReference m_wkConnectionPointContainer;
/// <summary>
/// Sinks for all three events in one list; null until Init runs and again after the last removal or
/// cleanup.
/// </summary>
ArrayList m_aEventSinkHelpers;
/// <summary>
/// Shared by all three events. Null means not connected; any add calls Init when it sees null.
/// </summary>
IConnectionPoint m_ConnectionPoint;

#region IVacuum2Events_EventProvider implementation
private void Init()
{
		// Asks the container for the connection point of the outgoing interface given by the Guid
		// built below.
		IConnectionPoint tmpConnectionPoint;
		//Guid
		Guid tmpGuid = new Guid(new byte[] {
			0x3d, 0x98,                            
			0xdc, 0xbd,                          
			0x64, 0x36, 0xf8, 0x4a,              
			0x8a, 0xd9, 0x81, 0x0d, 0xee, 0x7f, 0x0a, 0xee});
		((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGuid, out tmpConnectionPoint);
		m_ConnectionPoint = tmpConnectionPoint;
		// The list is created together with the connection point, and the two are reset to null
		// together.
		m_aEventSinkHelpers = new ArrayList();
}
#endregion

#region IVacuum2Events Members methods


public void add_StateChanged(IVacuum2Events_StateChangedEventHandler handler)
{
	lock(this)
	{
		// Connects on the first subscription of any of the three events.
		if (m_ConnectionPoint == null) Init();
		IVacuum2Events_SinkHelper tmpEventSinkHelper = new IVacuum2Events_SinkHelper();
		int tmpiCookie = 0;
		// Advise registers the sink with the COM source and returns the cookie that Unadvise needs
		// later.
		m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpiCookie); 
		tmpEventSinkHelper.m_dwCookie = tmpiCookie;
		tmpEventSinkHelper.m_StateChangedDelegate = handler;
		m_aEventSinkHelpers.Add(tmpEventSinkHelper);
	}
}

public void remove_StateChanged(IVacuum2Events_StateChangedEventHandler handler)
{
	lock(this)
	{
		// Nothing is subscribed, or the provider was already cleaned up.
		if (m_aEventSinkHelpers == null) return;
		int iCount = m_aEventSinkHelpers.Count;
		
		// Only the first sink whose delegate equals handler is removed. The same delegate added
		// twice needs two removals.
		for (int i = 0; i < iCount; i++)
		{
			IVacuum2Events_SinkHelper tmpEventSinkHelper = ((IVacuum2Events_SinkHelper)m_aEventSinkHelpers[i]);
			if (tmpEventSinkHelper.m_StateChangedDelegate != null &&
				tmpEventSinkHelper.m_StateChangedDelegate.Equals(handler)
			   )
			{
				m_aEventSinkHelpers.RemoveAt(i);
				m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
				// iCount counts sinks of all three events before RemoveAt. For example, with one
				// StateChanged and one VacuumErrorOccurred sink, removing one keeps the
				// connection; removing the other sees iCount 1 and disconnects.
				if (iCount == 1)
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


/// <summary>
/// Same steps as add_StateChanged, but only m_ColumnValvesStateChangedDelegate is set on the new
/// sink.
/// </summary>
public void add_ColumnValvesStateChanged(IVacuum2Events_ColumnValvesStateChangedEventHandler handler)
{
	lock(this)
	{
		if (m_ConnectionPoint == null) Init();
		IVacuum2Events_SinkHelper tmpEventSinkHelper = new IVacuum2Events_SinkHelper();
		int tmpiCookie = 0;
		m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpiCookie); 
		tmpEventSinkHelper.m_dwCookie = tmpiCookie;
		tmpEventSinkHelper.m_ColumnValvesStateChangedDelegate = handler;
		m_aEventSinkHelpers.Add(tmpEventSinkHelper);
	}
}

public void remove_ColumnValvesStateChanged(IVacuum2Events_ColumnValvesStateChangedEventHandler handler)
{
	lock(this)
	{
		if (m_aEventSinkHelpers == null) return;
		int iCount = m_aEventSinkHelpers.Count;
		
		// Matches only on m_ColumnValvesStateChangedDelegate; the first equal sink is removed, so
		// a duplicate subscription needs a second removal.
		for (int i = 0; i < iCount; i++)
		{
			IVacuum2Events_SinkHelper tmpEventSinkHelper = ((IVacuum2Events_SinkHelper)m_aEventSinkHelpers[i]);
			if (tmpEventSinkHelper.m_ColumnValvesStateChangedDelegate != null &&
				tmpEventSinkHelper.m_ColumnValvesStateChangedDelegate.Equals(handler)
			   )
			{
				m_aEventSinkHelpers.RemoveAt(i);
				m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
				// iCount includes sinks of the other two events, so the connection closes only
				// when this was the last sink of any kind.
				if (iCount == 1)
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


/// <summary>
/// Same steps as the other adds, with only m_VacuumErrorOccurredDelegate set on the new sink.
/// </summary>
public void add_VacuumErrorOccurred(IVacuum2Events_VacuumErrorOccurredEventHandler handler)
{
	lock(this)
	{
		if (m_ConnectionPoint == null) Init();
		IVacuum2Events_SinkHelper tmpEventSinkHelper = new IVacuum2Events_SinkHelper();
		int tmpiCookie = 0;
		m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpiCookie); 
		tmpEventSinkHelper.m_dwCookie = tmpiCookie;
		tmpEventSinkHelper.m_VacuumErrorOccurredDelegate = handler;
		m_aEventSinkHelpers.Add(tmpEventSinkHelper);
	}
}

public void remove_VacuumErrorOccurred(IVacuum2Events_VacuumErrorOccurredEventHandler handler)
{
	lock(this)
	{
		if (m_aEventSinkHelpers == null) return;
		int iCount = m_aEventSinkHelpers.Count;
		
		// Matches only on m_VacuumErrorOccurredDelegate and removes at most one sink per call.
		for (int i = 0; i < iCount; i++)
		{
			IVacuum2Events_SinkHelper tmpEventSinkHelper = ((IVacuum2Events_SinkHelper)m_aEventSinkHelpers[i]);
			if (tmpEventSinkHelper.m_VacuumErrorOccurredDelegate != null &&
				tmpEventSinkHelper.m_VacuumErrorOccurredDelegate.Equals(handler)
			   )
			{
				m_aEventSinkHelpers.RemoveAt(i);
				m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
				// Disconnects only when this removal empties the shared list.
				if (iCount == 1)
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


#endregion

#region object implementation
public IVacuum2Events_EventProvider(Object container)
{
	// The cast throws InvalidCastException if the container does not implement
	// IConnectionPointContainer.
	m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container);
}
#endregion


#region IDispose implementation
public void Dispose() 
{
    Cleanup();
    // Cleanup has already disconnected, so the finalizer is not needed.
    GC.SuppressFinalize(this);
}
 
~IVacuum2Events_EventProvider()
{
    // Runs only when Dispose was not called; it disconnects the same way.
    Cleanup();
}

private void Cleanup()
{
    lock(this)
    {
        // Any exception, such as a COM error from Unadvise, is discarded, and the finally still
        // resets both fields.
        try
        {
            // Already disconnected; the finally block still runs and nulls the fields.
            if (m_ConnectionPoint == null) return;
            int iCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < iCount; i++)
            {
                IVacuum2Events_SinkHelper tmpEventSinkHelper = (IVacuum2Events_SinkHelper)m_aEventSinkHelpers[i];
                // Unadvises every sink, whichever event it serves, before releasing the connection
                // point.
                m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
            }
            Marshal.ReleaseComObject(m_ConnectionPoint);
        }
        catch (Exception)
        {
        }
        finally
        {
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
        }
    }
}
#endregion IDispose implementation
}
}
