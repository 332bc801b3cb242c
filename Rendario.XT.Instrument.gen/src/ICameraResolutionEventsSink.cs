/*
 * Connects .NET delegates to a COM source's connection point for two camera notifications: a
 * resolution change carrying width and height, and a depth change carrying one integer. For every
 * added delegate the provider creates its own sink helper, advises it to a connection point found
 * lazily on the first add, and keeps the sink with its cookie in a list. The source calls the
 * sink, which forwards to the single delegate it was created with. Removing a delegate unadvises
 * its sink; the last removal or Dispose releases the connection point, and the next add looks it
 * up again.
 */
using Rendario.XT.Common.gen;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Rendario.XT.Instrument.gen
{
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Wrapper class for event handling
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICameraResolutionEvents_SinkHelper : ICameraResolutionEvents
    {
        /// <summary>
        /// Gets and sets ICameraResolutionEvents_OnResolutionChangedEventHandler events
        /// </summary>
        public ICameraResolutionEvents_OnResolutionChangedEventHandler m_OnResolutionChangedDelegate;

        /// <summary>
        /// Gets and sets ICameraResolutionEvents_OnDepthChangedEventHandler events
        /// </summary>
        public ICameraResolutionEvents_OnDepthChangedEventHandler m_OnDepthChangedDelegate;

        /// <summary>
        /// Event identifier
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Event occurs when OnResolutionChanged event is fired
        /// </summary>
        /// <param name="Width"></param>
        /// <param name="Height"></param>
        public void OnResolutionChanged(System.Int32 Width, System.Int32 Height)
        {
            // Sinks created by add_OnDepthChanged leave this delegate null, so they ignore
            // resolution callbacks.
            if ((this.m_OnResolutionChangedDelegate != null))
            {
                // Width and Height are passed on as received, in that order, without checks.
                this.m_OnResolutionChangedDelegate(Width, Height);
            }
        }

        /// <summary>
        /// Event occurs when OnDepthChanged event is fired
        /// </summary>
        /// <param name="Depth"></param>
        public void OnDepthChanged(System.Int32 Depth)
        {
            // Also null during the short gap in add_OnDepthChanged between Advise and the delegate
            // assignment, so a callback then is dropped.
            if ((this.m_OnDepthChangedDelegate != null))
            {
                this.m_OnDepthChangedDelegate(Depth);
            }
        }

        /// <summary>
        /// ICameraResolutionEvents_SinkHelper constructor
        /// </summary>
        internal ICameraResolutionEvents_SinkHelper()
        {
            // The cookie stays 0 until add stores the value from Advise; Unadvise needs it to
            // detach this particular sink.
            m_dwCookie = 0;
            m_OnResolutionChangedDelegate = null;
            m_OnDepthChangedDelegate = null;
        }
    }

    /// <summary>
    /// Works as dispatcher for event handling by managing event sink helpers
    /// </summary>
    internal sealed partial class ICameraResolutionEvents_EventProvider : ICameraResolutionEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Connection point container
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Collection of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Initializes connection point and array of sink helpers
        /// </summary>
        private void Init()
        {
            // Runs only when m_ConnectionPoint is null, under the lock of an add method.
            ComTypes.IConnectionPoint pCP = null;
            // The bytes form the IID of the outgoing event interface; it must be one the source
            // exposes, or the lookup fails.
            System.Guid tmpIID = new System.Guid(new byte[] { 0xF4, 0x8C, 0x25, 0xE, 0x6A, 0xC9, 0xAE, 0x49, 0x98, 0xE0, 0x7F, 0x54, 0xED, 0xF7, 0x2D, 0x16 });
            // If the lookup throws, m_ConnectionPoint stays null and no list is created, so the
            // next add tries again.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds OnResolutionChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnResolutionChanged(ICameraResolutionEvents_OnResolutionChangedEventHandler value)
        {
            // Serializes with removes and Dispose on this provider, so the list and the connection
            // point change together.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // A new sink per call: adding one delegate twice gives two sinks and two
                // invocations per event, and needs two removes.
                ICameraResolutionEvents_SinkHelper pSink = new ICameraResolutionEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                // The sink is advised before its delegate is set; callbacks in that gap are
                // dropped by the sink's null check.
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnResolutionChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnResolutionChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnResolutionChanged(ICameraResolutionEvents_OnResolutionChangedEventHandler value)
        {
            lock (this)
            {
                // A null list means nothing is registered (before the first add, after the last
                // remove, or after Dispose), and the call does nothing.
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        ICameraResolutionEvents_SinkHelper pSink = ((ICameraResolutionEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Takes the first sink, in insertion order, whose resolution delegate
                        // equals value; depth sinks hold null here and are skipped.
                        if (((pSink.m_OnResolutionChangedDelegate != null) 
                                    && ((pSink.m_OnResolutionChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnResolutionChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // cnt is the count from before RemoveAt, so 1 means the list is now
                            // empty; with two sinks, removing one keeps the connection point for
                            // the other.
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Breaking right after RemoveAt stops the loop from using the old
                            // bound cnt on the shorter list.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds OnDepthChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnDepthChanged(ICameraResolutionEvents_OnDepthChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                ICameraResolutionEvents_SinkHelper pSink = new ICameraResolutionEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnDepthChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnDepthChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnDepthChanged(ICameraResolutionEvents_OnDepthChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        ICameraResolutionEvents_SinkHelper pSink = ((ICameraResolutionEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_OnDepthChangedDelegate != null) 
                                    && ((pSink.m_OnDepthChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnDepthChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Both events share one list, so the connection point is released only
                            // when no handler of either kind remains.
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Event handling provider
        /// </summary>
        /// <param name="container">Connection point container</param>
        public ICameraResolutionEvents_EventProvider(object container)
        {
            // Keeps only the container; the connection point is looked up on the first add. The
            // cast throws if the object does not implement IConnectionPointContainer.
            m_ConnectionPointContainer = ((ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Unadvises every remaining sink by its cookie before the connection point is
                    // released.
                    foreach (ICameraResolutionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Nulling both fields makes a later add reconnect through Init and turns a
                    // later remove or Dispose into a no-op.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, even when nothing was connected.
            System.GC.SuppressFinalize(this);
        }
    }
}
