/*
 * Bridges the four IVacuumRoomEvents callbacks (state, pressure, processing state and color) to
 * .NET subscriptions. IVacuumRoomEvents_EventProvider holds one connection point, which Init finds
 * on the first add of any event. Each add creates a new IVacuumRoomEvents_SinkHelper with just one
 * delegate set, advises it and keeps it in a shared list; the matching remove unadvises it and
 * drops it. Every helper implements the whole interface but forwards only the event it was made
 * for, because its other fields stay null. The connection point is released when the last helper
 * of any kind is removed, or on Dispose.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// Event provider for the IVacuumRoomEvents interface.
    /// </summary>
    internal sealed class IVacuumRoomEvents_EventProvider : IVacuumRoomEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime; Init queries it again
        /// each time the connection point has been released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers for all four events share this list, so its count covers every subscription. It
        /// is null before the first add and after the last remove or Dispose.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null doubles as the not-initialised flag: each add_* method calls Init when it finds
        /// null here.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point by the interface ID formed from the 16 bytes below and
        /// replaces the helper list with an empty one. Because it replaces the list, it is only
        /// called while m_ConnectionPoint is null.
        /// </summary>
        void Init()
        {
            IConnectionPoint pCP = null;
            Guid refiid = new Guid(new byte[] {
                                                  (byte)66, (byte)212, (byte)203, (byte)54, (byte)118, 
                                                  (byte)173, (byte)6, (byte)74, (byte)176, (byte)89, 
                                                  (byte)210, (byte)10, (byte)114, (byte)55, (byte)86, 
                                                  (byte)97, });
            m_ConnectionPointContainer.FindConnectionPoint(ref refiid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adds an event sink delegate for the IVacuumRoomEvents::OnStateChanged event.
        /// </summary>
        public void add_OnStateChanged(IVacuumRoomEvents_OnStateChangedEventHandler handler)
        {
            // The lock serialises adds, removes and Dispose on this instance, so Init runs once
            // per connection point and the list stays consistent with what is advised.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Only m_OnStateChangedDelegate is set on this helper. The cookie from Advise is
                // stored on it for the later Unadvise, and the helper is listed only after Advise
                // returns.
                IVacuumRoomEvents_SinkHelper helper = new IVacuumRoomEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes an event sink delegate for the IVacuumRoomEvents::OnStateChanged event.
        /// </summary>
        public void remove_OnStateChanged(IVacuumRoomEvents_OnStateChangedEventHandler handler)
        {
            lock (this)
            {
                // A null list means nothing is advised, so removing a handler that was never
                // added, or removing after Dispose, does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i++)
                    {
                        IVacuumRoomEvents_SinkHelper helper = ((IVacuumRoomEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Helpers made for other events have this field null and are skipped.
                        // Among state helpers, the first one holding an equal delegate is removed,
                        // so a handler added twice needs two removes.
                        if ((((helper.m_OnStateChangedDelegate != null) 
                                    && helper.m_OnStateChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // cnt counts helpers for all four events before RemoveAt, so the
                            // connection point is released only when this was the last helper. For
                            // example, with one state and one pressure subscription, removing the
                            // state handler sees cnt 2 and keeps the pressure sink advised.
                            if ((cnt == 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Breaking straight after RemoveAt stops the loop from indexing past
                            // the shortened list.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds an event sink delegate for the IVacuumRoomEvents::OnPressureChanged event.
        /// </summary>
        public void add_OnPressureChanged(IVacuumRoomEvents_OnPressureChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumRoomEvents_SinkHelper helper = new IVacuumRoomEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only the pressure delegate is set, so this helper's state, processing and color
                // methods find null and return.
                helper.m_OnPressureChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes an event sink delegate for the IVacuumRoomEvents::OnPressureChanged event.
        /// </summary>
        public void remove_OnPressureChanged(IVacuumRoomEvents_OnPressureChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i++)
                    {
                        IVacuumRoomEvents_SinkHelper helper = ((IVacuumRoomEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Matches only helpers whose pressure delegate equals the handler; the
                        // teardown below follows the same last-helper rule as
                        // remove_OnStateChanged.
                        if ((((helper.m_OnPressureChangedDelegate != null) 
                                    && helper.m_OnPressureChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt == 1))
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

        /// <summary>
        /// Adds an event sink delegate for the IVacuumRoomEvents::OnProcessingStateChanged event.
        /// </summary>
        public void add_OnProcessingStateChanged(IVacuumRoomEvents_OnProcessingStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumRoomEvents_SinkHelper helper = new IVacuumRoomEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only the processing-state delegate is set on this helper, so it forwards no
                // other event.
                helper.m_OnProcessingStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes an event sink delegate for the IVacuumRoomEvents::OnProcessingStateChanged event.
        /// </summary>
        public void remove_OnProcessingStateChanged(IVacuumRoomEvents_OnProcessingStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i++)
                    {
                        IVacuumRoomEvents_SinkHelper helper = ((IVacuumRoomEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Skips helpers created for other events, because their processing-state
                        // field is null.
                        if ((((helper.m_OnProcessingStateChangedDelegate != null) 
                                    && helper.m_OnProcessingStateChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((cnt == 1))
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

        /// <summary>
        /// Adds an event sink delegate for the IVacuumRoomEvents::OnColorChanged event.
        /// </summary>
        public void add_OnColorChanged(IVacuumRoomEvents_OnColorChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                IVacuumRoomEvents_SinkHelper helper = new IVacuumRoomEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only the color delegate is set on this helper, so it forwards no other event.
                helper.m_OnColorChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes an event sink delegate for the IVacuumRoomEvents::OnColorChanged event.
        /// </summary>
        public void remove_OnColorChanged(IVacuumRoomEvents_OnColorChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < cnt); i++)
                    {
                        IVacuumRoomEvents_SinkHelper helper = ((IVacuumRoomEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if ((((helper.m_OnColorChangedDelegate != null) 
                                    && helper.m_OnColorChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Again cnt covers all four event kinds, so removing the last color
                            // handler releases the connection point only if no other subscription
                            // remains.
                            if ((cnt == 1))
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

        /// <summary>
        /// Only casts and stores the container. The cast throws InvalidCastException if the object
        /// is not an IConnectionPointContainer, and no connection-point call happens until the
        /// first add.
        /// </summary>
        public IVacuumRoomEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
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
                    // Unadvises each remaining helper by its stored cookie before the connection
                    // point is released.
                    foreach (IVacuumRoomEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock. A repeated Dispose finds m_ConnectionPoint null and makes
            // no COM call.
            GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Event sink helper class for the IVacuumRoomEvents interface.  This class should not be
    /// instantiated by itself, instead it is instantiated by calls to 
    /// IVacuumRoomEvents_EventProvider add_* methods.  There should be one instance of this class
    /// for each .Net event subscription (for example CloseEvent).  Care should be taken to ensure
    /// that event sinks do not block (and thereby block the COM call that delivered the event),
    /// because event sinks are called synchronously from the event delivery engine.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IVacuumRoomEvents_SinkHelper : IVacuumRoomEvents
    {
        /// <summary>
        /// Stays 0 until an add_* method stores the Advise cookie here; remove and Dispose pass it
        /// to Unadvise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The provider sets exactly one of these four fields per helper, which decides the single
        /// event that the helper forwards.
        /// </summary>
        public IVacuumRoomEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IVacuumRoomEvents_OnPressureChangedEventHandler m_OnPressureChangedDelegate;
        public IVacuumRoomEvents_OnProcessingStateChangedEventHandler m_OnProcessingStateChangedDelegate;
        public IVacuumRoomEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;
        /// <summary>
        /// Forwards synchronously, so the caller waits for the handler to finish, and an exception
        /// thrown by the handler propagates out of this call.
        /// </summary>
        public void OnStateChanged(VacuumRoomState pState)
        {
            if ((m_OnStateChangedDelegate != null))
            {
                m_OnStateChangedDelegate(pState);
            }
        }

        /// <summary>
        /// The pressure value arrives as a double and is passed on unchanged, with no range or unit
        /// check.
        /// </summary>
        public void OnPressureChanged(double pPressure)
        {
            if ((m_OnPressureChangedDelegate != null))
            {
                m_OnPressureChangedDelegate(pPressure);
            }
        }

        public void OnProcessingStateChanged(VacuumRoomProcessingState pNewState)
        {
            if ((m_OnProcessingStateChangedDelegate != null))
            {
                m_OnProcessingStateChangedDelegate(pNewState);
            }
        }

        public void OnColorChanged(VacuumDeviceColor pColor)
        {
            if ((m_OnColorChangedDelegate != null))
            {
                m_OnColorChangedDelegate(pColor);
            }
        }
        /// <summary>
        /// Internal constructor that leaves all delegates null and the cookie at 0, so a new helper
        /// ignores every callback until the provider assigns a delegate.
        /// </summary>
        internal IVacuumRoomEvents_SinkHelper()
            : base()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnPressureChangedDelegate = null;
            m_OnProcessingStateChangedDelegate = null;
            m_OnColorChangedDelegate = null;
        }
    }
}
