/*
 * Turns COM connection-point callbacks for four value notifications into .NET events. Each add on
 * ActualChanged, MaximumChanged, SetpointChanged or RampingStepChanged creates its own sink helper
 * holding just that handler. The helper is advised on a single connection point, found lazily
 * through the weakly held container, and recorded in one list shared by all four events. Each
 * remove finds the first helper of its own kind holding an equal delegate, unadvises it, and tears
 * the connection down when that helper was the last in the shared list. Dispose unadvises every
 * helper left.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
    internal sealed partial class IMonochromatorExcitationEvents_EventProvider : IMonochromatorExcitationEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly with no resurrection tracking, so the provider does not prolong the
        /// container's lifetime. Init reads Target each time it runs.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One list serves all four events, so its count covers every subscription regardless of
        /// kind. Remove and Dispose set it back to null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Add checks this field to decide whether Init must run. Remove and Dispose set it to null
        /// after releasing it.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Asks the container for the connection point of the sink interface, stores it, and
        /// replaces the helper list with an empty one. Callers run it under the lock.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            IConnectionPointContainer pCPCSink = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            Guid guid = new Guid(new byte[] { 146, 249, 66, 67, 129, 140, 176, 76, 187, 138, 217, 176, 10, 121, 138, 243 });
            pCPCSink.FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each subscription gets a separate helper and cookie, even when the same delegate is
        /// added twice, so the native side calls back once per add.
        /// </summary>
        public event IMonochromatorExcitationEvents_ActualChangedEventHandler ActualChanged
        {
            add
            {
                lock (this)
                {
                    // True on the first add, and again after the last handler was removed or
                    // Dispose ran.
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorExcitationEvents_SinkHelper sinkHelper = new IMonochromatorExcitationEvents_SinkHelper();
                    int cookie;
                    // Advise comes before the cookie and delegate are stored, so a callback
                    // arriving in between finds a null delegate and is dropped. If Advise throws,
                    // the helper is never listed.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ActualChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            // Does nothing before the first add or after teardown, because the list is null then.
            // A handler that matches no helper is ignored.
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;

                    // count is read before RemoveAt and spans all four events. Example: with one
                    // ActualChanged helper and one SetpointChanged helper, removing the
                    // ActualChanged handler sees 2 and keeps the connection; removing the other
                    // then sees 1 and releases it.
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorExcitationEvents_SinkHelper sinkHelper = (IMonochromatorExcitationEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Only helpers created for this event have this field set, so handlers
                        // registered on the other events are never matched here.
                        if ((sinkHelper.m_ActualChangedDelegate != null) && sinkHelper.m_ActualChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            if (count == 1)
                            {
                                // Releasing the runtime wrapper and nulling both fields lets the
                                // next add run Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Only the first matching helper is removed. The loop must stop
                            // because RemoveAt shrank the list while count still holds the old
                            // size.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Follows the ActualChanged pattern, storing the handler in the helper's MaximumChanged
        /// slot.
        /// </summary>
        public event IMonochromatorExcitationEvents_MaximumChangedEventHandler MaximumChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorExcitationEvents_SinkHelper sinkHelper = new IMonochromatorExcitationEvents_SinkHelper();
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
                        IMonochromatorExcitationEvents_SinkHelper sinkHelper = (IMonochromatorExcitationEvents_SinkHelper)m_aEventSinkHelpers[index];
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
        /// Same pattern for SetpointChanged; its removals also count helpers of the other three
        /// events.
        /// </summary>
        public event IMonochromatorExcitationEvents_SetpointChangedEventHandler SetpointChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorExcitationEvents_SinkHelper sinkHelper = new IMonochromatorExcitationEvents_SinkHelper();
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
                        IMonochromatorExcitationEvents_SinkHelper sinkHelper = (IMonochromatorExcitationEvents_SinkHelper)m_aEventSinkHelpers[index];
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
        /// Same pattern for RampingStepChanged.
        /// </summary>
        public event IMonochromatorExcitationEvents_RampingStepChangedEventHandler RampingStepChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorExcitationEvents_SinkHelper sinkHelper = new IMonochromatorExcitationEvents_SinkHelper();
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
                        IMonochromatorExcitationEvents_SinkHelper sinkHelper = (IMonochromatorExcitationEvents_SinkHelper)m_aEventSinkHelpers[index];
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
        /// The cast throws InvalidCastException unless the object implements
        /// IConnectionPointContainer. No connection is made until the first add.
        /// </summary>
        public IMonochromatorExcitationEvents_EventProvider(Object pointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pointContainer, false);
        }

        /// <summary>
        /// Unadvises every listed helper by its cookie, whatever event it serves, then releases the
        /// connection point. With no open connection it only suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IMonochromatorExcitationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, and runs even when there was nothing to release.
            GC.SuppressFinalize(this);
        }
    }
}
