namespace Rendario.XT.Instrument.gen
{

#if XT_OTHER_VERSION // declared twice: left out here, the session delegates and ISessionEvents; ISessionEvents.cs holds the version ISessionEvents_SinkHelper calls
public delegate void ISessionEvents_OnUserLoggedInEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_,
	string UserName_);

public delegate void ISessionEvents_OnUserLoggedOutEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_,
	string UserName_);

public delegate void ISessionEvents_OnUserLevelChangedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

public delegate void ISessionEvents_OnSessionStartedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

public delegate void ISessionEvents_OnSessionStoppedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

public delegate void ISessionEvents_OnUserJoinedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

public delegate void ISessionEvents_OnUserDisjoinedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

public delegate void ISessionEvents_OnInstrumentLockedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

public delegate void ISessionEvents_OnInstrumentUnlockedEventHandler(
	Rendario.XT.Instrument.gen.ISession pSession_);

/// <summary>
/// DispIds 1610809468 through 1610809476 are consecutive. The event source dispatches by these
/// numbers, so each must stay attached to its method.
/// </summary>
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden|System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible|System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
[System.Runtime.InteropServices.GuidAttribute("042AB24C-3151-46F4-81C2-CED5B55DBE16")]
public interface ISessionEvents {
	/// <summary>
	/// The user name is marshaled in from a BSTR. Unless the caller supplies a null BSTR, it
	/// arrives as a managed string.
	/// </summary>
	[System.Runtime.InteropServices.DispIdAttribute(1610809468)]
	void OnUserLoggedIn(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_,
		[System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string 
pbstrUserName_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809469)]
	void OnUserLoggedOut(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_,
		[System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string 
pbstrUserName_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809470)]
	void OnUserLevelChanged(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809471)]
	void OnSessionStarted(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809472)]
	void OnSessionStopped(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809473)]
	void OnUserJoined(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809474)]
	void OnUserDisjoined(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809475)]
	void OnInstrumentLocked(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);

	[System.Runtime.InteropServices.DispIdAttribute(1610809476)]
	void OnInstrumentUnlocked(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.ISession 
pSession_
	);
}
#endif

/// <summary>
/// This interface is hidden from COM and lists the add and remove accessor pair for every session
/// event. ISessionEvents_EventProvider implements each pair.
/// </summary>
[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.GuidAttribute("F5D3F71E-D711-45E1-9516-B2EDDB634283")]
internal interface ISessionEvents_Event {
	 void add_OnUserLoggedIn(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedInEventHandler handler);

	 void remove_OnUserLoggedIn(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedInEventHandler handler);

	 void add_OnUserLoggedOut(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedOutEventHandler handler);

	 void remove_OnUserLoggedOut(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedOutEventHandler handler);

	 void add_OnUserLevelChanged(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLevelChangedEventHandler handler);

	 void remove_OnUserLevelChanged(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLevelChangedEventHandler handler);

	 void add_OnSessionStarted(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStartedEventHandler handler);

	 void remove_OnSessionStarted(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStartedEventHandler handler);

	 void add_OnSessionStopped(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStoppedEventHandler handler);

	 void remove_OnSessionStopped(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStoppedEventHandler handler);

	 void add_OnUserJoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserJoinedEventHandler handler);

	 void remove_OnUserJoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserJoinedEventHandler handler);

	 void add_OnUserDisjoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserDisjoinedEventHandler handler);

	 void remove_OnUserDisjoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserDisjoinedEventHandler handler);

	 void add_OnInstrumentLocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentLockedEventHandler handler);

	 void remove_OnInstrumentLocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentLockedEventHandler handler);

	 void add_OnInstrumentUnlocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentUnlockedEventHandler handler);

	 void remove_OnInstrumentUnlocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentUnlockedEventHandler handler);
}
internal sealed partial class ISessionEvents_EventProvider:Rendario.XT.Instrument.gen.ISessionEvents_Event,System.IDisposable {
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

	private System.Collections.ArrayList m_aEventSinkHelpers;

	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// Init asks the container for the connection point matching the ISessionEvents interface GUID.
	/// The GUID literal must stay identical to the GuidAttribute on that interface. If the
	/// container has no matching point, FindConnectionPoint throws, and m_ConnectionPoint remains
	/// null.
	/// </summary>
	private void Init()
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
		// This literal must be kept identical to the GuidAttribute on ISessionEvents.
		System.Guid eventsGuid = new System.Guid("042AB24C-3151-46F4-81C2-CED5B55DBE16");
		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
		m_ConnectionPoint = connectionPoint;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	public void add_OnUserLoggedIn(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedInEventHandler handler)
	{
		// The provider instance itself is the lock object. Add and remove therefore serialize with
		// any other code that locks the same instance.
		lock (this)
		{
			// Init runs lazily on the first add, and again after the last handler has been
			// removed. The check is made inside the lock so that two threads adding at the same
			// time cannot both run Init.
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			// Every add call creates its own sink and its own connection-point subscription, even
			// when the handler is already registered. n adds therefore produce n subscriptions,
			// and the handler is called n times for each event.
			m_ConnectionPoint.Advise(sink, out cookie);
			// The cookie is kept on the sink because the matching remove passes it to Unadvise.
			sink.m_dwCookie = cookie;
			// The delegate is assigned after Advise returns. An event that arrives in that gap
			// reaches the sink while the field is still null, and the sink's null check drops it.
			sink.m_OnUserLoggedInDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnUserLoggedIn(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedInEventHandler handler)
	{
		lock (this)
		{
			// A null list means either no handler was ever added or the last one was removed.
			// Removing in that state returns without doing anything.
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				// Delegate equality compares both the target and the method, so a different
				// delegate instance that wraps the same method on the same object still matches.
				// Every sink holds exactly one delegate, so the null check skips sinks registered
				// for other events. A handler that was never added leaves the list unchanged.
				if (sink.m_OnUserLoggedInDelegate != null && sink.m_OnUserLoggedInDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					// The entry leaves the list before Unadvise is called. If Unadvise throws, the
					// sink is no longer tracked, but the connection point may still hold it.
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					// count is read before RemoveAt, so a value of 1 or less means the list is now
					// empty. The comparison depends on that earlier read. Testing
					// m_aEventSinkHelpers.Count here instead would need 0 as the threshold.
					if (count <= 1)
					{
						// The last sink has just been unadvised, so the connection point is
						// released and both fields are cleared. Clearing m_ConnectionPoint makes
						// the next add call Init again, which fetches a fresh connection point
						// from the container and creates an empty sink list.
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					// The loop stops after the first match. If the same handler was added twice,
					// each remove call unadvises only one of its sinks, and the handler keeps
					// firing until the two calls balance.
					break;
				}
			}
		}
	}

	public void add_OnUserLoggedOut(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedOutEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnUserLoggedOutDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnUserLoggedOut(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedOutEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnUserLoggedOutDelegate != null && sink.m_OnUserLoggedOutDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnUserLevelChanged(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLevelChangedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnUserLevelChangedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnUserLevelChanged(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLevelChangedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnUserLevelChangedDelegate != null && sink.m_OnUserLevelChangedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnSessionStarted(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStartedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnSessionStartedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnSessionStarted(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStartedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnSessionStartedDelegate != null && sink.m_OnSessionStartedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnSessionStopped(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStoppedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnSessionStoppedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnSessionStopped(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStoppedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnSessionStoppedDelegate != null && sink.m_OnSessionStoppedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnUserJoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserJoinedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnUserJoinedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnUserJoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserJoinedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnUserJoinedDelegate != null && sink.m_OnUserJoinedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnUserDisjoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserDisjoinedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnUserDisjoinedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnUserDisjoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserDisjoinedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnUserDisjoinedDelegate != null && sink.m_OnUserDisjoinedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnInstrumentLocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentLockedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnInstrumentLockedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnInstrumentLocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentLockedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnInstrumentLockedDelegate != null && sink.m_OnInstrumentLockedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public void add_OnInstrumentUnlocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentUnlockedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			ISessionEvents_SinkHelper sink = new ISessionEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnInstrumentUnlockedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnInstrumentUnlocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentUnlockedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				ISessionEvents_SinkHelper sink = (ISessionEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnInstrumentUnlockedDelegate != null && sink.m_OnInstrumentUnlockedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public ISessionEvents_EventProvider(
		object container
	)
	{
		// The cast throws InvalidCastException if container does not implement
		// IConnectionPointContainer. No connection point is looked up until the first handler is
		// added.
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
	}

	public void Dispose()
	{
		lock (this)
		{
			if (m_ConnectionPoint != null)
			{
				foreach (ISessionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		System.GC.SuppressFinalize(this);
	}
}

#if XT_OTHER_VERSION // declared twice: left out here, INanochemixNozzleEvents and its delegates; built from Rendario.XT.Instrument.gen.INanochemixToINocEvents.cs
public delegate void INanochemixNozzleEvents_OnStateChangedEventHandler(
	Rendario.XT.Instrument.gen.enNanochemixNozzleState newstate_);

/// <summary>
/// The controllable value arrives as an int rather than a bool. Its meaning is not interpreted
/// here.
/// </summary>
public delegate void INanochemixNozzleEvents_OnControllableChangedEventHandler(
	int controllable_);

[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden|System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible|System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
[System.Runtime.InteropServices.GuidAttribute("E8401B8F-D1A2-4C4B-BF15-FEAF74A34C2D")]
public interface INanochemixNozzleEvents {
	/// <summary>
	/// DispIds 1 and 2 are the ids the event source uses to call these methods through IDispatch.
	/// Changing either id stops that event from reaching the sink.
	/// </summary>
	[System.Runtime.InteropServices.DispIdAttribute(1)]
	void OnStateChanged(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.enNanochemixNozzleState newstate_
	);

	[System.Runtime.InteropServices.DispIdAttribute(2)]
	void OnControllableChanged(
		[System.Runtime.InteropServices.InAttribute] int controllable_
	);
}
#endif

[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.GuidAttribute("D3DCE52F-8F19-4F4C-BF15-FEAF7472A32D")]
public interface INanochemixNozzleEvents_Event {
	 void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler handler);

	 void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler handler);

	 void add_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler handler);

	 void remove_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler handler);
}
/// <summary>
/// This sink receives nozzle events from the connection point. Each instance carries at most one
/// non-null delegate, which is set by the provider's add method.
/// </summary>
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class INanochemixNozzleEvents_SinkHelper:Rendario.XT.Instrument.gen.INanochemixNozzleEvents {
	public Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

	public Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

	/// <summary>
	/// This field holds the cookie returned by Advise, which remove later passes to Unadvise. It
	/// stays 0 until Advise returns.
	/// </summary>
	public int m_dwCookie;

	public void OnStateChanged(
		Rendario.XT.Instrument.gen.enNanochemixNozzleState newstate_
	)
	{
		// The null check drops events for which this sink was not registered. It also covers the
		// short gap after Advise, before the delegate is assigned.
		if (m_OnStateChangedDelegate != null)
			m_OnStateChangedDelegate(newstate_);
	}

	public void OnControllableChanged(
		int controllable_
	)
	{
		if (m_OnControllableChangedDelegate != null)
			m_OnControllableChangedDelegate(controllable_);
	}

	internal INanochemixNozzleEvents_SinkHelper()
	{
		m_dwCookie = 0;
		m_OnStateChangedDelegate = null;
		m_OnControllableChangedDelegate = null;
	}
}

internal sealed partial class INanochemixNozzleEvents_EventProvider:Rendario.XT.Instrument.gen.INanochemixNozzleEvents_Event,System.IDisposable {
	private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

	private System.Collections.ArrayList m_aEventSinkHelpers;

	private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

	/// <summary>
	/// This Init is the same as the session provider's, but for the nozzle event interface. It runs
	/// on the first add and again after the last remove has released the connection point.
	/// </summary>
	private void Init()
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
		// This literal must be kept identical to the GuidAttribute on INanochemixNozzleEvents.
		// Otherwise FindConnectionPoint looks up a different event interface.
		System.Guid eventsGuid = new System.Guid("E8401B8F-D1A2-4C4B-BF15-FEAF74A34C2D");
		m_ConnectionPointContainer.FindConnectionPoint(ref eventsGuid, out connectionPoint);
		m_ConnectionPoint = connectionPoint;
		m_aEventSinkHelpers = new System.Collections.ArrayList();
	}

	public void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler handler)
	{
		lock (this)
		{
			// The check runs inside the lock, so concurrent first adds perform Init only once.
			if (m_ConnectionPoint == null)
				Init();
			INanochemixNozzleEvents_SinkHelper sink = new INanochemixNozzleEvents_SinkHelper();
			int cookie = 0;
			// Each add creates a separate subscription. Adding the same handler twice makes it
			// fire twice per event, and it takes two remove calls to stop it.
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			// The handler is set only after Advise returns. An event raised in between reaches a
			// sink with a null delegate and is ignored.
			sink.m_OnStateChangedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				INanochemixNozzleEvents_SinkHelper sink = (INanochemixNozzleEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnStateChangedDelegate != null && sink.m_OnStateChangedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					// count holds the size before RemoveAt, so 1 means the removed sink was the
					// last one. The connection point is then released, and the next add will call
					// Init again.
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					// Only the first matching sink is removed on each call.
					break;
				}
			}
		}
	}

	public void add_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler handler)
	{
		lock (this)
		{
			if (m_ConnectionPoint == null)
				Init();
			INanochemixNozzleEvents_SinkHelper sink = new INanochemixNozzleEvents_SinkHelper();
			int cookie = 0;
			m_ConnectionPoint.Advise(sink, out cookie);
			sink.m_dwCookie = cookie;
			sink.m_OnControllableChangedDelegate = handler;
			m_aEventSinkHelpers.Add(sink);
		}
	}

	public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler handler)
	{
		lock (this)
		{
			if (m_aEventSinkHelpers == null)
				return;
			int count = m_aEventSinkHelpers.Count;
			for (int i = 0; i < count; i++)
			{
				INanochemixNozzleEvents_SinkHelper sink = (INanochemixNozzleEvents_SinkHelper)m_aEventSinkHelpers[i];
				if (sink.m_OnControllableChangedDelegate != null && sink.m_OnControllableChangedDelegate.Equals(handler))
				{
					m_aEventSinkHelpers.RemoveAt(i);
					m_ConnectionPoint.Unadvise(sink.m_dwCookie);
					// count holds the size before removal, so 1 means the list is now empty and
					// the connection point is released.
					if (count <= 1)
					{
						System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						m_ConnectionPoint = null;
						m_aEventSinkHelpers = null;
					}
					break;
				}
			}
		}
	}

	public INanochemixNozzleEvents_EventProvider(
		object container
	)
	{
		m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
	}

	public void Dispose()
	{
		lock (this)
		{
			if (m_ConnectionPoint != null)
			{
				foreach (INanochemixNozzleEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
					m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
				m_ConnectionPoint = null;
				m_aEventSinkHelpers = null;
			}
		}
		System.GC.SuppressFinalize(this);
	}
}

#if XT_OTHER_VERSION // declared twice: left out here, INanochemixNozzle (fuller in Rendario.XT.Instrument.gen.INanochemixToINocEvents.cs), the IControlItemGenericModeEvents delegates and interface (IControlItemGenericModeEvents_EventHandlers.cs, IControlItemGenericModeEvents.cs)
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden|System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible|System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
[System.Runtime.InteropServices.GuidAttribute("53E80557-CD61-4037-BA28-E3223DF7EB1A")]
public interface INanochemixNozzle {
	/// <summary>
	/// The DispIds here must match the ones the COM object exposes for these getters.
	/// </summary>
	[System.Runtime.InteropServices.DispIdAttribute(1610809468)]
	Rendario.XT.Instrument.gen.enNanochemixNozzleState State_get();

	[System.Runtime.InteropServices.DispIdAttribute(1610809469)]
	int Controllable_get();
}
public delegate void IControlItemGenericModeEvents_OnValueChangedEventHandler(
	Rendario.XT.Instrument.gen.enGenericMode value_);

public delegate void IControlItemGenericModeEvents_OnTargetValueChangedEventHandler(
	Rendario.XT.Instrument.gen.enGenericMode value_);

public delegate void IControlItemGenericModeEvents_OnFinishedEventHandler();

public delegate void IControlItemGenericModeEvents_OnControllableChangedEventHandler(
	bool controllable_);

public delegate void IControlItemGenericModeEvents_OnAbortableChangedEventHandler(
	bool abortable_);

public delegate void IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler(
	Rendario.XT.Instrument.gen.enGenericMode state_);

public delegate void IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler(
	Rendario.XT.Instrument.gen.enGenericMode state_);

public delegate void IControlItemGenericModeEvents_OnErrorEventHandler(
	int error_);

/// <summary>
/// The double underscore comes from the event name _OnSynchronizedChanged combined with the
/// generated prefix. The add and remove methods and the sink field use the same spelling.
/// </summary>
public delegate void IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler(
	int synchronized_);

[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden|System.Runtime.InteropServices.TypeLibTypeFlags.FNonExtensible|System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
[System.Runtime.InteropServices.GuidAttribute("44DDF593-FFBE-11D2-B338-00A0C9081C99")]
public interface IControlItemGenericModeEvents {
	[System.Runtime.InteropServices.DispIdAttribute(1)]
	void OnValueChanged(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.enGenericMode 
value_
	);

	/// <summary>
	/// The DispIds skip 3. These numbers must match the source interface exactly; renumbering them
	/// to close the gap would break event delivery.
	/// </summary>
	[System.Runtime.InteropServices.DispIdAttribute(4)]
	void OnTargetValueChanged(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.enGenericMode 
value_
	);

	[System.Runtime.InteropServices.DispIdAttribute(5)]
	void OnFinished();

	/// <summary>
	/// VariantBool marshals a COM VARIANT_BOOL, where 0 is false and -1 is true. Any nonzero value
	/// arrives as true.
	/// </summary>
	[System.Runtime.InteropServices.DispIdAttribute(6)]
	void OnControllableChanged(
		[System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)] bool 
controllable_
	);

	[System.Runtime.InteropServices.DispIdAttribute(7)]
	void OnAbortableChanged(
		[System.Runtime.InteropServices.InAttribute, System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.VariantBool)] bool 
abortable_
	);

	[System.Runtime.InteropServices.DispIdAttribute(8)]
	void OnStateAllowedChanged(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.enGenericMode 
state_
	);

	[System.Runtime.InteropServices.DispIdAttribute(9)]
	void OnStateDisallowedChanged(
		[System.Runtime.InteropServices.InAttribute] Rendario.XT.Instrument.gen.enGenericMode 
state_
	);

	[System.Runtime.InteropServices.DispIdAttribute(10)]
	void OnError(
		[System.Runtime.InteropServices.InAttribute] int 
error_
	);

	/// <summary>
	/// _OnSynchronizedChanged uses DispId 2 even though it is declared last. The dispatch id, not
	/// the order of declaration, routes the call, so the attribute must stay as it is.
	/// </summary>
	[System.Runtime.InteropServices.DispIdAttribute(2)]
	void _OnSynchronizedChanged(
		[System.Runtime.InteropServices.InAttribute] int 
synchronized_
	);
}
#endif

[System.Runtime.InteropServices.ComVisibleAttribute(false)]
[System.Runtime.InteropServices.GuidAttribute("44DDF592-FFBE-11D2-B338-00A0C9081C99")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
internal interface IControlItemGenericModeEvents_Event {
	 void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnValueChangedEventHandler handler);

	 void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnValueChangedEventHandler handler);

	 void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnTargetValueChangedEventHandler handler);

	 void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnTargetValueChangedEventHandler handler);

	 void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnFinishedEventHandler handler);

	 void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnFinishedEventHandler handler);

	 void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnControllableChangedEventHandler handler);

	 void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnControllableChangedEventHandler handler);

	 void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnAbortableChangedEventHandler handler);

	 void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnAbortableChangedEventHandler handler);

	 void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler handler);

	 void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler handler);

	 void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler handler);

	 void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler handler);

	 void add_OnError(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnErrorEventHandler handler);

	 void remove_OnError(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnErrorEventHandler handler);

	 void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler handler);

	 void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler handler);
}
/// <summary>
/// Each instance of this sink serves a single event: the provider assigns exactly one of its nine
/// delegate fields. Every other dispatched call finds a null delegate and does nothing.
/// </summary>
[System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public sealed class IControlItemGenericModeEvents_SinkHelper:Rendario.XT.Instrument.gen.IControlItemGenericModeEvents {
	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnErrorEventHandler m_OnErrorDelegate;

	public Rendario.XT.Instrument.gen.IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

	/// <summary>
	/// This field holds the Advise cookie used by the matching remove. It is 0 until the sink is
	/// advised.
	/// </summary>
	public int m_dwCookie;

	public void OnValueChanged(
		Rendario.XT.Instrument.gen.enGenericMode value_
	)
	{
		// A null delegate means this sink was advised for another event, or its delegate has not
		// been set yet. In either case the call is ignored.
		if (m_OnValueChangedDelegate != null)
			m_OnValueChangedDelegate(value_);
	}

	public void OnTargetValueChanged(
		Rendario.XT.Instrument.gen.enGenericMode value_
	)
	{
		if (m_OnTargetValueChangedDelegate != null)
			m_OnTargetValueChangedDelegate(value_);
	}

	public void OnFinished()
	{
		if (m_OnFinishedDelegate != null)
			m_OnFinishedDelegate();
	}

	public void OnControllableChanged(
		bool controllable_
	)
	{
		if (m_OnControllableChangedDelegate != null)
			m_OnControllableChangedDelegate(controllable_);
	}

	public void OnAbortableChanged(
		bool abortable_
	)
	{
		if (m_OnAbortableChangedDelegate != null)
			m_OnAbortableChangedDelegate(abortable_);
	}

	public void OnStateAllowedChanged(
		Rendario.XT.Instrument.gen.enGenericMode state_
	)
	{
		if (m_OnStateAllowedChangedDelegate != null)
			m_OnStateAllowedChangedDelegate(state_);
	}

	public void OnStateDisallowedChanged(
		Rendario.XT.Instrument.gen.enGenericMode state_
	)
	{
		if (m_OnStateDisallowedChangedDelegate != null)
			m_OnStateDisallowedChangedDelegate(state_);
	}

	public void OnError(
		int error_
	)
	{
		if (m_OnErrorDelegate != null)
			m_OnErrorDelegate(error_);
	}

	public void _OnSynchronizedChanged(
		int synchronized_
	)
	{
		if (m__OnSynchronizedChangedDelegate != null)
			m__OnSynchronizedChangedDelegate(synchronized_);
	}

	/// <summary>
	/// The constructor is internal, so sinks are created only inside this assembly, by the
	/// provider's add methods.
	/// </summary>
	internal IControlItemGenericModeEvents_SinkHelper()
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
}
}
