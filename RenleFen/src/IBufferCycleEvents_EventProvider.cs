/*
 * Turns .NET subscriptions to buffer cycle StateChanged into COM connection-point advisories. The
 * container passed to the constructor is held only weakly. Init looks up the connection point
 * lazily on the first add. Each handler gets its own sink helper with its own Advise cookie, kept
 * in m_aEventSinkHelpers. Removing the last sink, Dispose, or finalization unadvises and releases
 * the connection point and nulls both fields, so a later add starts over with Init. Add, remove
 * and cleanup lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Permissions;

namespace RenleFen
{

internal sealed partial class IBufferCycleEvents_EventProvider : IBufferCycleEvents_Event, IDisposable 
{

/// <summary>
/// Held weakly so this provider does not keep the container alive; Init reads its Target.
/// </summary>
System.WeakReference m_wkConnectionPointContainer;
/// <summary>
/// Sink helpers in subscription order. Null until Init runs, and null again after the last removal
/// or cleanup.
/// </summary>
ArrayList m_aEventSinkHelpers;
/// <summary>
/// Null means not connected. Add calls Init when it sees null; remove and Cleanup release it and
/// set it back to null.
/// </summary>
IConnectionPoint m_ConnectionPoint;

#region IBufferCycleEvents_EventProvider implementation
private void Init()
{
		// Asks the container for the connection point of the outgoing interface given by the Guid
		// built below.
		IConnectionPoint tmpConnectionPoint;
		//Guid
		Guid tmpGuid = new Guid(new byte[] {
			0x78, 0xa8,                            
			0x1a, 0x1f,                          
			0xbf, 0x63, 0x7b, 0x4e,              
			0x94, 0xbc, 0xee, 0xba, 0x01, 0xbb, 0xdf, 0x26});
		((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGuid, out tmpConnectionPoint);
		m_ConnectionPoint = tmpConnectionPoint;
		// The list is created together with the connection point, and the two are reset to null
		// together.
		m_aEventSinkHelpers = new ArrayList();
}
#endregion

#region IBufferCycleEvents Members methods


public void add_StateChanged(IBufferCycleEvents_StateChangedEventHandler handler)
{
	lock(this)
	{
		// Connects on the first subscription, or again after the last one was removed.
		if (m_ConnectionPoint == null) Init();
		IBufferCycleEvents_SinkHelper tmpEventSinkHelper = new IBufferCycleEvents_SinkHelper();
		int tmpiCookie = 0;
		// Advise registers the sink with the COM source and returns the cookie that Unadvise needs
		// later.
		m_ConnectionPoint.Advise(tmpEventSinkHelper, out tmpiCookie); 
		tmpEventSinkHelper.m_dwCookie = tmpiCookie;
		tmpEventSinkHelper.m_StateChangedDelegate = handler;
		m_aEventSinkHelpers.Add(tmpEventSinkHelper);
	}
}

public void remove_StateChanged(IBufferCycleEvents_StateChangedEventHandler handler)
{
	lock(this)
	{
		// Nothing is subscribed, or the provider was already cleaned up.
		if (m_aEventSinkHelpers == null) return;
		int iCount = m_aEventSinkHelpers.Count;
		
		// Only the first sink whose delegate equals handler is removed. Subscribing the same
		// delegate twice needs two removals.
		for (int i = 0; i < iCount; i++)
		{
			IBufferCycleEvents_SinkHelper tmpEventSinkHelper = ((IBufferCycleEvents_SinkHelper)m_aEventSinkHelpers[i]);
			if (tmpEventSinkHelper.m_StateChangedDelegate != null &&
				tmpEventSinkHelper.m_StateChangedDelegate.Equals(handler)
			   )
			{
				m_aEventSinkHelpers.RemoveAt(i);
				m_ConnectionPoint.Unadvise(tmpEventSinkHelper.m_dwCookie);
				// iCount was read before RemoveAt, so 1 means the list is now empty. For example,
				// with two sinks the first removal keeps the connection; the second sees iCount 1,
				// releases it and resets both fields, and the next add reconnects through Init.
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
public IBufferCycleEvents_EventProvider(Object container)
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
 
~IBufferCycleEvents_EventProvider()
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
                IBufferCycleEvents_SinkHelper tmpEventSinkHelper = (IBufferCycleEvents_SinkHelper)m_aEventSinkHelpers[i];
                // Each sink's cookie is unadvised before the connection point itself is released.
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
