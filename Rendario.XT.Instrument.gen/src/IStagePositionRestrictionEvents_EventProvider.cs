/*
 * Turns a connection point of a COM container into two managed events: GeometryChanged, which has
 * no argument, and ActiveChanged, which carries a bool. The first add calls Init to locate the
 * connection point. Every add advises a fresh IStagePositionRestrictionEvents_SinkHelper holding
 * that handler and keeps it, along with its cookie, in a shared list. A remove unadvises one
 * matching helper; when none remain afterwards, the provider releases the connection point and
 * returns to its unconnected state. Accessors and Dispose all hold this instance's monitor.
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

    internal sealed partial class IStagePositionRestrictionEvents_EventProvider : IStagePositionRestrictionEvents_Event, IDisposable
    {
        // Methods
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These are the interface ID bytes handed to FindConnectionPoint to pick the event
            // interface on the container.
            Guid riid = new Guid(new byte[] { 
            0x98, 0xd0, 0x53, 0x77, 0x2a, 0x29, 160, 0x49, 0xa8, 0x52, 0x5b, 0x51, 0x54, 0x51, 0xa6, 0xfc
          });
            // The resulting connection point is shared by both events, and every helper is advised
            // on it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // The list starts empty for each connection point found by Init.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // Events
        public event IStagePositionRestrictionEvents_GeometryChangedEventHandler GeometryChanged
        {
            add
            {
                // Holding the object's monitor keeps Init, Advise and the list update together,
                // and apart from remove and Dispose.
                Monitor.Enter(this);
                try
                {
                    // A null point means no handler is attached yet, or the last one was removed,
                    // or the provider was disposed, so the connection is looked up again.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Each handler gets its own helper and its own Advise, so two adds of one
                    // delegate create two independent sinks.
                    IStagePositionRestrictionEvents_SinkHelper helper = new IStagePositionRestrictionEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise returns a cookie that ties this sink to the connection point.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // The cookie stays on the helper so Unadvise can later detach exactly this
                    // sink.
                    helper.m_dwCookie = pdwCookie;
                    helper.m_GeometryChangedDelegate = value;
                    // The recorded helper is what remove and Dispose iterate over.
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
                    // This is null when nothing is connected, in which case removing does nothing
                    // at all.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is read before RemoveAt, so a value of 1 below means the list is
                        // about to become empty.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            if (index >= count)
                            {
                                break;
                            }
                            IStagePositionRestrictionEvents_SinkHelper helper = (IStagePositionRestrictionEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Uses Delegate.Equals on m_GeometryChangedDelegate. A null value
                            // never matches, and only the first matching helper is removed, even
                            // if the delegate was added more than once.
                            if (((helper.m_GeometryChangedDelegate != null) && helper.m_GeometryChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // For example, with one GeometryChanged and one ActiveChanged
                                    // handler, count is 2 on the first removal, so the point is
                                    // kept. The second removal sees count 1 and releases it.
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
        /// Uses the same scheme as GeometryChanged, keyed on m_ActiveChangedDelegate, over the same
        /// connection point and list.
        /// </summary>
        public event IStagePositionRestrictionEvents_ActiveChangedEventHandler ActiveChanged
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
                    IStagePositionRestrictionEvents_SinkHelper helper = new IStagePositionRestrictionEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_ActiveChangedDelegate = value;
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
                            IStagePositionRestrictionEvents_SinkHelper helper = (IStagePositionRestrictionEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Matches on m_ActiveChangedDelegate. If the given delegate is not
                            // found, the loop ends with no change.
                            if (((helper.m_ActiveChangedDelegate != null) && helper.m_ActiveChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // Once no helper of either event is left, the point is
                                    // released, so the next add starts over with Init.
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
        public IStagePositionRestrictionEvents_EventProvider(object ptrContainer)
        {
            // Keeps the container for Init and makes no COM call yet. A null argument is stored
            // and only fails once Init uses it.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)ptrContainer;
        }

        // Methods
        public void Dispose()
        {
            // Shares the monitor with the event accessors, so disposal cannot cut into an add or
            // remove.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Detaches each sink still in the list with its cookie, then releases the
                    // point. A second call finds m_ConnectionPoint null and skips the block.
                    foreach (IStagePositionRestrictionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs after the lock is released and tells the runtime not to finalize this object.
            GC.SuppressFinalize(this);
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one helper per added handler. It is created by Init and set back to null together
        /// with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and shared by all helpers, and cleared when the last helper is removed or on
        /// Dispose.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
    }


}
