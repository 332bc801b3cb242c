/*
 * Bridges COM connection-point events from an IGISPortEvents source to .NET delegates.
 * IGISPortEvents_EventProvider wraps the source's IConnectionPointContainer. On the first handler
 * added to any of its six events, it looks up the connection point and starts a sink list. Each
 * add then creates a fresh IGISPortEvents_SinkHelper, advises it with the source, and stores both
 * the returned cookie and that one handler in it. When the source calls a sink method, the helper
 * passes the argument on to its delegate if one is set. Removing a handler unadvises the first
 * helper holding an equal delegate; removing the last helper, or calling Dispose, releases the
 * connection point, so a later add starts over.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// COM-visible sink handed to IConnectionPoint.Advise. ClassInterfaceType.None exposes only the
    /// IGISPortEvents methods to COM, with no generated class interface, and FHidden keeps the type
    /// out of type-library browsing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IGISPortEvents_SinkHelper : IGISPortEvents
    {
        /// <summary>
        /// One delegate field per event. A helper made by IGISPortEvents_EventProvider gets exactly
        /// one of these set, for the event it was created for, and the rest stay null.
        /// </summary>
        public IGISPortEvents_OnNeedleStateChangedEventHandler m_OnNeedleStateChangedDelegate;
        public IGISPortEvents_OnHeaterStateChangedEventHandler m_OnHeaterStateChangedDelegate;
        public IGISPortEvents_OnHeaterProgressChangedEventHandler m_OnHeaterProgressChangedDelegate;
        public IGISPortEvents_OnValveStateChangedEventHandler m_OnValveStateChangedDelegate;
        public IGISPortEvents_OnPortStateChangedEventHandler m_OnPortStateChangedDelegate;
        public IGISPortEvents_OnLifeTimeChangedEventHandler m_OnLifeTimeChangedDelegate;
        /// <summary>
        /// Cookie returned by Advise for this helper; the provider passes it back to Unadvise to
        /// detach exactly this sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so instances come only from this assembly, in practice from the provider's add
        /// accessors.
        /// </summary>
        internal IGISPortEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnNeedleStateChangedDelegate = null;
            this.m_OnHeaterStateChangedDelegate = null;
            this.m_OnHeaterProgressChangedDelegate = null;
            this.m_OnValveStateChangedDelegate = null;
            this.m_OnPortStateChangedDelegate = null;
            this.m_OnLifeTimeChangedDelegate = null;
        }

        /// <summary>
        /// Invoked by the COM source through the connection point. Because each helper serves one
        /// event, the same call also reaches helpers created for other events, and there the null
        /// check turns it into a no-op.
        /// </summary>
        public void OnNeedleStateChanged(enGISNeedleState state)
        {
            if (this.m_OnNeedleStateChangedDelegate != null)
            {
                this.m_OnNeedleStateChangedDelegate(state);
            }
        }

        public void OnHeaterStateChanged(enGISHeaterState state)
        {
            if (this.m_OnHeaterStateChangedDelegate != null)
            {
                this.m_OnHeaterStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Progress is forwarded as received; no range is checked or clamped here.
        /// </summary>
        public void OnHeaterProgressChanged(int Progress)
        {
            if (this.m_OnHeaterProgressChangedDelegate != null)
            {
                this.m_OnHeaterProgressChangedDelegate(Progress);
            }
        }

        public void OnValveStateChanged(enGISValveState state)
        {
            if (this.m_OnValveStateChangedDelegate != null)
            {
                this.m_OnValveStateChangedDelegate(state);
            }
        }

        public void OnPortStateChanged(enGISState state)
        {
            if (this.m_OnPortStateChangedDelegate != null)
            {
                this.m_OnPortStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// asDays is forwarded unchanged, with no validation.
        /// </summary>
        public void OnLifeTimeChanged(int asDays)
        {
            if (this.m_OnLifeTimeChangedDelegate != null)
            {
                this.m_OnLifeTimeChangedDelegate(asDays);
            }
        }
    }

    /// <summary>
    /// Implements the .NET event interface for an IGISPortEvents source. It keeps one advised sink
    /// per added handler, so N handlers across all six events mean N separate Advise connections on
    /// a single shared connection point.
    /// </summary>
    internal sealed class IGISPortEvents_EventProvider : IGISPortEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared, so Init can run again after the
        /// connection point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, for all six events together, in add order. It is null exactly
        /// when m_ConnectionPoint is null: Init sets both, and remove and Dispose clear both.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the last remove or Dispose; every add checks it
        /// to decide whether Init must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the source's connection point for the event interface and starts an empty sink
        /// list. It is called only under the lock from an add accessor, when no connection point is
        /// held.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Interface identifier passed to FindConnectionPoint to select the outgoing event
            // interface.
            Guid riid = new Guid(new byte[] { 169, 0x41, 0x8b, 0x4c, 15, 0x3b, 0xaf, 0x4b, 0x90, 0x2d, 0x4f, 0x3d, 0x47, 0x2c, 0xb6, 0x75 });
            // If the source reports no such connection point, the exception propagates out of the
            // add accessor and no sink is registered.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every add creates its own helper, so adding the same handler twice gives two sinks, and
        /// the handler runs twice per source call until it is removed twice.
        /// </summary>
        public event IGISPortEvents_OnNeedleStateChangedEventHandler OnNeedleStateChanged
        {
            add
            {
                // Serializes add, remove and Dispose on this provider, so the list, the connection
                // point and the null pairing between them change together.
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISPortEvents_SinkHelper item = new IGISPortEvents_SinkHelper();
                    // Advise is called before the delegate is stored. A source call arriving in
                    // between finds a null delegate and is dropped. If Advise throws, the helper
                    // never reaches the list.
                    this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                    // Combine with a null first argument yields value itself, so the field ends up
                    // holding just this handler.
                    item.m_OnNeedleStateChangedDelegate = (IGISPortEvents_OnNeedleStateChangedEventHandler) Delegate.Combine(item.m_OnNeedleStateChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(item);
                }
            }
            remove
            {
                lock (this)
                {
                    // With no sinks, as before any add or after release, removal is a silent
                    // no-op.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is taken before RemoveAt, so count <= 1 below means the list is
                        // now empty.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IGISPortEvents_SinkHelper helper = (IGISPortEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Delegate equality means the same target and method. Only the first
                            // matching helper, in add order, is removed; a handler not found
                            // leaves everything unchanged.
                            if ((helper.m_OnNeedleStateChangedDelegate != null) && helper.m_OnNeedleStateChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise follows RemoveAt, so if it throws, the helper is
                                // already out of the list.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count covers all six events. For example, with one needle
                                // handler and one valve handler, removing the needle handler sees
                                // count 2 and keeps the connection point; removing the valve
                                // handler then sees count 1 and releases it.
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                // Break is required: the loop bound is the old count, and indexing
                                // on after RemoveAt would run past the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same add and remove pattern as OnNeedleStateChanged, storing the handler in
        /// m_OnHeaterStateChangedDelegate and sharing the same sink list and connection point.
        /// </summary>
        public event IGISPortEvents_OnHeaterStateChangedEventHandler OnHeaterStateChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISPortEvents_SinkHelper item = new IGISPortEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                    item.m_OnHeaterStateChangedDelegate = (IGISPortEvents_OnHeaterStateChangedEventHandler) Delegate.Combine(item.m_OnHeaterStateChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(item);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IGISPortEvents_SinkHelper helper = (IGISPortEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnHeaterStateChangedDelegate != null) && helper.m_OnHeaterStateChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OnNeedleStateChanged, using m_OnHeaterProgressChangedDelegate.
        /// </summary>
        public event IGISPortEvents_OnHeaterProgressChangedEventHandler OnHeaterProgressChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISPortEvents_SinkHelper item = new IGISPortEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                    item.m_OnHeaterProgressChangedDelegate = (IGISPortEvents_OnHeaterProgressChangedEventHandler) Delegate.Combine(item.m_OnHeaterProgressChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(item);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IGISPortEvents_SinkHelper helper = (IGISPortEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnHeaterProgressChangedDelegate != null) && helper.m_OnHeaterProgressChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OnNeedleStateChanged, using m_OnValveStateChangedDelegate.
        /// </summary>
        public event IGISPortEvents_OnValveStateChangedEventHandler OnValveStateChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISPortEvents_SinkHelper item = new IGISPortEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                    item.m_OnValveStateChangedDelegate = (IGISPortEvents_OnValveStateChangedEventHandler) Delegate.Combine(item.m_OnValveStateChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(item);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IGISPortEvents_SinkHelper helper = (IGISPortEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnValveStateChangedDelegate != null) && helper.m_OnValveStateChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OnNeedleStateChanged, using m_OnPortStateChangedDelegate.
        /// </summary>
        public event IGISPortEvents_OnPortStateChangedEventHandler OnPortStateChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISPortEvents_SinkHelper item = new IGISPortEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                    item.m_OnPortStateChangedDelegate = (IGISPortEvents_OnPortStateChangedEventHandler) Delegate.Combine(item.m_OnPortStateChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(item);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IGISPortEvents_SinkHelper helper = (IGISPortEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnPortStateChangedDelegate != null) && helper.m_OnPortStateChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same pattern as OnNeedleStateChanged, using m_OnLifeTimeChangedDelegate.
        /// </summary>
        public event IGISPortEvents_OnLifeTimeChangedEventHandler OnLifeTimeChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISPortEvents_SinkHelper item = new IGISPortEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(item, out item.m_dwCookie);
                    item.m_OnLifeTimeChangedDelegate = (IGISPortEvents_OnLifeTimeChangedEventHandler) Delegate.Combine(item.m_OnLifeTimeChangedDelegate, value);
                    this.m_aEventSinkHelpers.Add(item);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            IGISPortEvents_SinkHelper helper = (IGISPortEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            if ((helper.m_OnLifeTimeChangedDelegate != null) && helper.m_OnLifeTimeChangedDelegate.Equals(value))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. The connection point itself is not looked up until the first
        /// add.
        /// </summary>
        public IGISPortEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // A non-null connection point implies a non-null list, which is why the loop below
                // needs no null check.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises sinks of all six events with the cookies their adds stored.
                    foreach (IGISPortEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Both fields are cleared, so a later add runs Init and subscribes again
                    // through the container.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
