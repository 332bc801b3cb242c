/*
 * Maps a connection point of the COM container object onto two managed events, OnError and
 * OnStateChanged. Init finds the connection point on the first add. Each add then advises a new
 * IPatternLineEvents_SinkHelper holding that handler and records it, with its cookie, in
 * m_aEventSinkHelpers. A remove unadvises the first helper whose delegate for that event equals
 * the given one; if that was the last helper of either event, it also releases the connection
 * point. Every accessor and Dispose holds the monitor of this instance, so these steps happen one
 * at a time.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;
    using System.Threading;

    internal sealed partial class IPatternLineEvents_EventProvider : IPatternLineEvents_Event, IDisposable
    {
        // Methods
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These interface ID bytes select, through FindConnectionPoint, which connection point
            // of the container is used.
            Guid riid = new Guid(new byte[] { 
            0xdd, 0xad, 0x9e, 0x67, 0x8f, 0x6d, 0x34, 0x4b, 0xb5, 0x74, 0x52, 130, 0x47, 0xfc, 4, 50
          });
            // This connection point is shared by both events and all their helpers.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // Each newly found connection point gets its own empty list.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // Events
        public event IPatternLineEvents_OnErrorEventHandler OnError
        {
            add
            {
                // Serializes with the other accessors and with Dispose on the same object monitor.
                Monitor.Enter(this);
                try
                {
                    // This is true on first use, and again after the last helper was removed or
                    // after Dispose.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Creates a dedicated sink for this handler, advised separately from any
                    // other.
                    IPatternLineEvents_SinkHelper helper = new IPatternLineEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise returns a cookie that identifies this sink on the connection point.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnErrorDelegate = value;
                    // The helper is recorded so remove and Dispose can find it and its cookie.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is taken before removal, so the release below runs only when it is
                        // 1, meaning the list held just this helper.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            if (index >= count)
                            {
                                break;
                            }
                            IPatternLineEvents_SinkHelper helper = (IPatternLineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Matches on m_OnErrorDelegate using Delegate.Equals. A null value
                            // never matches, and only the first match is removed.
                            if (((helper.m_OnErrorDelegate != null) && helper.m_OnErrorDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // For example, one OnError and one OnStateChanged handler give
                                    // count 2, so removing either one keeps the point. Removing
                                    // the second then sees count 1 and releases it.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Follows the same add and remove pattern as OnError, keyed on m_OnStateChangedDelegate
        /// and sharing the same connection point and helper list.
        /// </summary>
        public event IPatternLineEvents_OnStateChangedEventHandler OnStateChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IPatternLineEvents_SinkHelper helper = new IPatternLineEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnStateChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            if (index >= count)
                            {
                                break;
                            }
                            IPatternLineEvents_SinkHelper helper = (IPatternLineEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Matches on m_OnStateChangedDelegate. Removing a delegate that was
                            // never added leaves the list and the connection untouched.
                            if (((helper.m_OnStateChangedDelegate != null) && helper.m_OnStateChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Releases the shared point once no helper of either event
                                    // remains, and the next add calls Init again.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        // Constructors
        public IPatternLineEvents_EventProvider(object ptrContainer)
        {
            // Only stores the container. A non-container object fails this cast here, while a null
            // one fails only later, in Init.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)ptrContainer;
        }

        // Methods
        public void Dispose()
        {
            // Uses the same monitor as the event accessors.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Unadvises each remaining sink with its cookie, then drops the connection
                    // point. If none is held, nothing happens.
                    foreach (IPatternLineEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and stops the runtime from running a finalizer for this
            // object.
            GC.SuppressFinalize(this);
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per added handler. It is created by Init and reset to null along with
        /// m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }


}
