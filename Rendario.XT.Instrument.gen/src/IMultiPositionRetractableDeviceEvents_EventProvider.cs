/*
 * Turns the multi-position retractable device's COM event callbacks into .NET events. The provider
 * wraps a connection-point container and finds the event connection point on the first
 * subscription. Each added handler gets its own new sink helper, which is advised to the
 * connection point. A sink helper implements the COM event interface and forwards each incoming
 * call to the one delegate stored in it, ignoring calls whose delegate is null. The provider keeps
 * the helpers in a list with their cookies, so remove can unadvise the matching one and Dispose
 * can unadvise all of them; add, remove and Dispose all lock the provider.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Instances are handed to Advise as the COM sink; with ClassInterfaceType.None no class
    /// interface is generated, so the source reaches the helper only through
    /// IMultiPositionRetractableDeviceEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMultiPositionRetractableDeviceEvents_SinkHelper : IMultiPositionRetractableDeviceEvents
    {
        /// <summary>
        /// Cookie returned by Advise for this helper, later passed back to Unadvise by remove and
        /// Dispose; it stays 0 until the add accessor sets it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The add accessor of one event sets only that event's delegate field on a helper, and the
        /// other two stay null, so callbacks for those events reach this helper without effect.
        /// </summary>
        public IMultiPositionRetractableDeviceEvents_OnActualNamedPositionChangedEventHandler m_OnActualNamedPositionChangedDelegate;
        public IMultiPositionRetractableDeviceEvents_OnAllowedNamedPositionsChangedEventHandler m_OnAllowedNamedPositionsChangedDelegate;
        public IMultiPositionRetractableDeviceEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        internal IMultiPositionRetractableDeviceEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnActualNamedPositionChangedDelegate = null;
            m_OnAllowedNamedPositionsChangedDelegate = null;
            m_OnStateChangedDelegate = null;
        }

        /// <summary>
        /// Called by the COM source; the null check makes the call a no-op on helpers that were
        /// created for a different event.
        /// </summary>
        public void OnActualNamedPositionChanged()
        {
            if (m_OnActualNamedPositionChangedDelegate != null)
                m_OnActualNamedPositionChangedDelegate();
        }

        public void OnAllowedNamedPositionsChanged()
        {
            if (m_OnAllowedNamedPositionsChangedDelegate != null)
                m_OnAllowedNamedPositionsChangedDelegate();
        }

        /// <summary>
        /// The state value reaches the handler unchanged.
        /// </summary>
        public void OnStateChanged(MultiPositionRetractableDeviceState _State)
        {
            if (m_OnStateChangedDelegate != null)
                m_OnStateChangedDelegate(_State);
        }
    }

    internal sealed partial class IMultiPositionRetractableDeviceEvents_EventProvider : IMultiPositionRetractableDeviceEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept through Dispose, so a later add can run Init and
        /// look the connection point up again.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null until the first add, and null again after the last remove or after Dispose; in
        /// between it holds one sink helper per subscribed handler across all three events, in the
        /// order they were added.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; each add checks it to decide whether Init must run first.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface identified by the IID below and
        /// starts an empty helper list; it runs only from an add accessor when no connection point
        /// is held.
        /// </summary>
        void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            Guid tmpIID = new Guid(new byte[] { 0x9C, 0x3C, 0x1B, 0x7B, 0x60, 0x72, 0xEE, 0x11, 0xB9, 0x62, 0x02, 0x42, 0xAC, 0x12, 0x00, 0x02 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #region IMultiPositionRetractableDeviceEvents_Event Members

        /// <summary>
        /// Each add creates and advises a new helper even when the same handler is already
        /// subscribed, so adding a handler twice gives two cookies and two calls per event.
        /// </summary>
        public event IMultiPositionRetractableDeviceEvents_OnActualNamedPositionChangedEventHandler OnActualNamedPositionChanged
        {
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    IMultiPositionRetractableDeviceEvents_SinkHelper tmpSinkHelper = new IMultiPositionRetractableDeviceEvents_SinkHelper();
                    int tmpCookie;
                    // Advise runs before the helper is stored, so if Advise throws, the helper
                    // never enters the list.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnActualNamedPositionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // The list is null when nothing was added or everything was removed, and then
                    // remove does nothing; removing a handler that matches no helper also does
                    // nothing.
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            IMultiPositionRetractableDeviceEvents_SinkHelper tmpSinkHelper = (IMultiPositionRetractableDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            // Delegate Equals compares target and method, so a separately created
                            // but equal delegate also matches; only the first match is removed,
                            // and helpers made for the other two events have this field null and
                            // are skipped.
                            if (null != tmpSinkHelper.m_OnActualNamedPositionChangedDelegate && tmpSinkHelper.m_OnActualNamedPositionChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // tmpCount was read before RemoveAt, so 1 means the list is now
                                // empty: with two handlers added, the first remove sees 2 and
                                // keeps the connection, and the second sees 1 and releases it, so
                                // the next add runs Init again.
                                if (1 == tmpCount)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Leaving right after RemoveAt stops the loop from reading past
                                // the end of the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }

        public event IMultiPositionRetractableDeviceEvents_OnAllowedNamedPositionsChangedEventHandler OnAllowedNamedPositionsChanged
        {
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    IMultiPositionRetractableDeviceEvents_SinkHelper tmpSinkHelper = new IMultiPositionRetractableDeviceEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnAllowedNamedPositionsChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            IMultiPositionRetractableDeviceEvents_SinkHelper tmpSinkHelper = (IMultiPositionRetractableDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            if (null != tmpSinkHelper.m_OnAllowedNamedPositionsChangedDelegate && tmpSinkHelper.m_OnAllowedNamedPositionsChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 == tmpCount)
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
        }

        public event IMultiPositionRetractableDeviceEvents_OnStateChangedEventHandler OnStateChanged
        {
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    IMultiPositionRetractableDeviceEvents_SinkHelper tmpSinkHelper = new IMultiPositionRetractableDeviceEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnStateChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            IMultiPositionRetractableDeviceEvents_SinkHelper tmpSinkHelper = (IMultiPositionRetractableDeviceEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            if (null != tmpSinkHelper.m_OnStateChangedDelegate && tmpSinkHelper.m_OnStateChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 == tmpCount)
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
        }
        #endregion

        /// <summary>
        /// Only stores the container, and nothing connects until the first add; the cast throws
        /// InvalidCastException if pUnkCP does not implement IConnectionPointContainer.
        /// </summary>
        public IMultiPositionRetractableDeviceEvents_EventProvider(Object pUnkCP)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Unadvises every remaining helper, then releases the connection point; a second call
        /// finds it null and skips this cleanup.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IMultiPositionRetractableDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this); // Finalize no longer necessary
        }
    }
}
