/*
 * Turns the COM connection point of a hooked object into two .NET events,
 * OnNocWorkingPositionChanged and OnNocButtonStateChanged. Each handler added gets its own
 * INocEvents_SinkHelper. That helper is advised separately on one shared connection point and
 * kept, with its cookie, in one list. The connection point is looked up on the first add and
 * released when the last helper is removed or on Dispose; after that, a new add looks it up again.
 * Add, remove and Dispose all lock on the provider instance, so they never interleave.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
    // event source interfaces
    // Helper class to hook and expose a type safe event based interface for a
    // connectable event sources like ActiveX controls and COM components.<BR>
    // <I>WARNING: This code is generated.
    // Your changes may be lost if you regenerated the code.</I>
    internal sealed partial class INocEvents_EventProvider : INocEvents_Event, IDisposable
    {
        // Private class data
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised sink helpers of both events. It is null until Init runs and becomes
        /// null again after the last removal or Dispose, which is why remove checks it for null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected, and that is what makes an add call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tempIConnectionPoint = null;
            // Interface ID of the source interface requested from the container; the Guid(byte[])
            // constructor requires exactly 16 bytes.
            Guid tempIID = new Guid(new byte[] { 16, 20, 158, 108, 117, 3, 223, 78, 183, 134, 3, 223, 54, 124, 174, 69 });
            // If the container rejects the ID, the call throws before m_ConnectionPoint is set, so
            // the field stays null and the next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempIID, out tempIConnectionPoint);
            m_ConnectionPoint = tempIConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event INocEvents_OnNocWorkingPositionChangedEventHandler OnNocWorkingPositionChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    INocEvents_SinkHelper tempSinkHelper = new INocEvents_SinkHelper();
                    int cookie = 0;
                    // The sink is advised before its delegate is stored, so a callback arriving in
                    // between reaches a helper whose null check drops it. If Advise throws, the
                    // helper is never added to the list.
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnNocWorkingPositionChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    // Keeps the do-while from reading index 0 of an empty list.
                    if (helperCount == 0) return;

                    // find the matching delegate
                    INocEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (INocEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method, so a different delegate
                        // instance wrapping the same method still matches, and a null value never
                        // does. Only the first match is removed, so a handler added twice needs
                        // two removals.
                        if ((tempSinkHelper.m_OnNocWorkingPositionChangedDelegate != null) && tempSinkHelper.m_OnNocWorkingPositionChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // helperCount was read before RemoveAt, so 1 means the list is now
                            // empty. For example, removing one of three helpers leaves the
                            // connection point in use.
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        public event INocEvents_OnNocButtonStateChangedEventHandler OnNocButtonStateChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    INocEvents_SinkHelper tempSinkHelper = new INocEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnNocButtonStateChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    INocEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (INocEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((tempSinkHelper.m_OnNocButtonStateChangedDelegate != null) && tempSinkHelper.m_OnNocButtonStateChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        // Constructor.
        public INocEvents_EventProvider(Object objectToHook)
        {
            // The cast fails with InvalidCastException if the object is not a connection point
            // container. Nothing is connected until the first add.
            m_ConnectionPointContainer = (IConnectionPointContainer)objectToHook;
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Every cookie is unadvised before the connection point is released. A second
                    // Dispose finds m_ConnectionPoint null and does nothing.
                    foreach (INocEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
