/*
 * Relays five numeric notifications from a native object's COM connection point to .NET event
 * handlers. The provider locates the connection point lazily through a weakly held container. For
 * every handler added to ActualChanged, MaximumChanged, SetpointChanged, OffsetChanged or
 * RampingStepChanged, it advises a new sink helper that holds only that handler and its cookie.
 * Native callbacks arrive at each advised helper, which forwards only the notification it holds a
 * delegate for. Removing handlers unadvises their helpers and, once the last one in the shared
 * list goes, releases the connection point; Dispose unadvises whatever remains.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
    /// <summary>
    /// Implements the callback interface handed to Advise. ClassInterfaceType.None means COM sees
    /// only the interfaces it implements, with no generated class interface.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMonochromatorPotentialEvents_SinkHelper : IMonochromatorPotentialEvents
    {
        /// <summary>
        /// Advise cookie for this helper, needed by Unadvise; it stays 0 until Advise returns.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// A helper built by the provider below has at most one of these five fields set; the
        /// others stay null from the constructor.
        /// </summary>
        public IMonochromatorPotentialEvents_ActualChangedEventHandler m_ActualChangedDelegate;
        public IMonochromatorPotentialEvents_MaximumChangedEventHandler m_MaximumChangedDelegate;
        public IMonochromatorPotentialEvents_SetpointChangedEventHandler m_SetpointChangedDelegate;
        public IMonochromatorPotentialEvents_OffsetChangedEventHandler m_OffsetChangedDelegate;
        public IMonochromatorPotentialEvents_RampingStepChangedEventHandler m_RampingStepChangedDelegate;
        /// <summary>
        /// Callbacks check for null because four of the five fields are null on any provider-built
        /// helper, and a helper may be called before its delegate is stored.
        /// </summary>
        public void ActualChanged(double actual)
        {
            if (m_ActualChangedDelegate != null)
                m_ActualChangedDelegate.Invoke(actual);
        }
        public void MaximumChanged(double maximum)
        {
            if (m_MaximumChangedDelegate != null)
                m_MaximumChangedDelegate.Invoke(maximum);
        }
        public void SetpointChanged(double setpoint)
        {
            if (m_SetpointChangedDelegate != null)
                m_SetpointChangedDelegate.Invoke(setpoint);
        }
        public void OffsetChanged(double offset)
        {
            if (m_OffsetChangedDelegate != null)
                m_OffsetChangedDelegate.Invoke(offset);
        }
        public void RampingStepChanged(double rampingStep)
        {
            if (m_RampingStepChangedDelegate != null)
                m_RampingStepChangedDelegate.Invoke(rampingStep);
        }
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Every field starts empty and is
        /// filled after Advise.
        /// </summary>
        internal IMonochromatorPotentialEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ActualChangedDelegate = null;
            m_MaximumChangedDelegate = null;
            m_SetpointChangedDelegate = null;
            m_OffsetChangedDelegate = null;
            m_RampingStepChangedDelegate = null;
        }
    }

    internal sealed partial class IMonochromatorPotentialEvents_EventProvider : IMonochromatorPotentialEvents_Event, IDisposable
    {
        /// <summary>
        /// A weak reference, so this provider alone does not keep the container from collection.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by all five events. Init creates it and teardown sets it back to null, so remove
        /// treats null as nothing subscribed.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Doubles as the initialized flag: add calls Init while it is null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Finds the container's connection point for the sink interface identified by the byte
        /// array and resets the helper list. It relies on the caller's lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            IConnectionPointContainer pCPCSink = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            Guid guid = new Guid(new byte[] { 200, 153, 245, 164, 163, 87, 123, 69, 133, 6, 117, 51, 158, 156, 134, 100 });
            pCPCSink.FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adding the same delegate twice creates two helpers and two cookies, so the handler runs
        /// twice per native notification until it is removed twice.
        /// </summary>
        public event IMonochromatorPotentialEvents_ActualChangedEventHandler ActualChanged
        {
            add
            {
                lock (this)
                {
                    // Covers the first add, and any add after the last helper was removed or the
                    // provider was disposed.
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorPotentialEvents_SinkHelper sinkHelper = new IMonochromatorPotentialEvents_SinkHelper();
                    int cookie;
                    // The helper is advised before its delegate is set, so a callback in that
                    // window is ignored. An exception from Advise leaves the list unchanged.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ActualChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // A null list means no connection is open, so there is nothing to unadvise.
                    if (m_aEventSinkHelpers == null)
                        return;

                    // Taken once, before the loop removes anything. It counts helpers of all five
                    // events, not just ActualChanged.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorPotentialEvents_SinkHelper sinkHelper = (IMonochromatorPotentialEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Matches on this event's field only. A null value matches nothing, since
                        // helpers with a null field are skipped.
                        if ((sinkHelper.m_ActualChangedDelegate != null) && sinkHelper.m_ActualChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            // Uses the cookie stored at add time. The list entry is already gone,
                            // so Dispose will not visit this helper again.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Worked case: a single OffsetChanged helper and nothing else gives
                            // count 1, so removing it releases the connection point and nulls the
                            // list. With one more helper of any event, count is 2 and the
                            // connection stays open.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Stops at the first match. Going on would read past the list's new
                            // end, since RemoveAt did not reduce count.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// MaximumChanged uses the same add and remove steps, differing only in which helper field
        /// holds the handler.
        /// </summary>
        public event IMonochromatorPotentialEvents_MaximumChangedEventHandler MaximumChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorPotentialEvents_SinkHelper sinkHelper = new IMonochromatorPotentialEvents_SinkHelper();
                    int cookie;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_MaximumChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;

                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorPotentialEvents_SinkHelper sinkHelper = (IMonochromatorPotentialEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_MaximumChangedDelegate != null) && sinkHelper.m_MaximumChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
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
        /// SetpointChanged follows the same steps with the SetpointChanged field.
        /// </summary>
        public event IMonochromatorPotentialEvents_SetpointChangedEventHandler SetpointChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorPotentialEvents_SinkHelper sinkHelper = new IMonochromatorPotentialEvents_SinkHelper();
                    int cookie;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_SetpointChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;

                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorPotentialEvents_SinkHelper sinkHelper = (IMonochromatorPotentialEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_SetpointChangedDelegate != null) && sinkHelper.m_SetpointChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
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
        /// OffsetChanged likewise; its helpers also count toward the shared total used when
        /// deciding whether to release the connection.
        /// </summary>
        public event IMonochromatorPotentialEvents_OffsetChangedEventHandler OffsetChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorPotentialEvents_SinkHelper sinkHelper = new IMonochromatorPotentialEvents_SinkHelper();
                    int cookie;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_OffsetChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;

                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorPotentialEvents_SinkHelper sinkHelper = (IMonochromatorPotentialEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OffsetChangedDelegate != null) && sinkHelper.m_OffsetChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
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
        /// RampingStepChanged likewise, with the RampingStepChanged field.
        /// </summary>
        public event IMonochromatorPotentialEvents_RampingStepChangedEventHandler RampingStepChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorPotentialEvents_SinkHelper sinkHelper = new IMonochromatorPotentialEvents_SinkHelper();
                    int cookie;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_RampingStepChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;

                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorPotentialEvents_SinkHelper sinkHelper = (IMonochromatorPotentialEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_RampingStepChangedDelegate != null) && sinkHelper.m_RampingStepChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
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
        /// Casts the argument to IConnectionPointContainer, which throws InvalidCastException for
        /// other objects. The connection point itself is looked up only on the first add.
        /// </summary>
        public IMonochromatorPotentialEvents_EventProvider(Object pointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pointContainer, false);
        }

        /// <summary>
        /// Unadvises each remaining helper across all five events, then releases the runtime
        /// wrapper of the connection point and clears both fields, so a later add starts over
        /// through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Uses each helper's stored cookie. Handlers are not cleared from the helpers,
                    // only disconnected.
                    foreach (IMonochromatorPotentialEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called even when nothing was connected; it sits outside the lock because it touches
            // no shared state.
            GC.SuppressFinalize(this);
        }
    }
}
