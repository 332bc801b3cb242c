/*
 * Lets .NET handlers subscribe to the StateChanged event of a COM connection-point container. The
 * provider holds the container weakly, connects lazily on the first add, and wraps every added
 * handler in its own sink advised on the connection point. It disconnects when the last sink is
 * removed or on Dispose, after which another add connects again. Add, remove and Dispose all lock
 * the instance, so the sink list and the connection point change together.
 */
#pragma warning disable 1591

namespace IOM
{

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Security.Permissions;


    //------------------------------------------------------------------------------
    // EventProvider
    //------------------------------------------------------------------------------
    internal sealed partial class IEnergyFilterShutteringEvents_EventProvider : IEnergyFilterShutteringEvents_Event, IDisposable
    {

        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPointContainer ccpc = default(IConnectionPointContainer);
            IConnectionPoint _ConnectionPoint = default(IConnectionPoint);
            // This is the interface id of the event interface to find; FindConnectionPoint looks
            // it up on the container.
            Guid _uuid = new Guid(new byte[] { 0x91, 0xc3, 2, 0x31, 240, 0x73, 0x95, 0x4e, 0xa1, 0x47, 0x84, 200, 0xf1, 0x61, 0x1d, 140 });

            ccpc = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            ccpc.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            m_ConnectionPoint = _ConnectionPoint;

            // A new list is made per connection, so sinks from an earlier connection never carry
            // over.
            m_aEventSinkHelpers = new ArrayList();

        }

        public void add_StateChanged(IEnergyFilterShutteringEvents_StateChangedEventHandler handler)
        {
            IEnergyFilterShutteringEvents_SinkHelper helper = default(IEnergyFilterShutteringEvents_SinkHelper);
            int cookie = default(int);

            // The lock stops two concurrent first adds from each running Init, and keeps Advise
            // and the list update together.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                helper = (new IEnergyFilterShutteringEvents_SinkHelper());
                cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Adding the same handler twice creates two sinks, so it runs twice per event and
                // needs two removes.
                helper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

        }

        public void remove_StateChanged(IEnergyFilterShutteringEvents_StateChangedEventHandler handler)
        {
            int Index = default(int);
            int Count = default(int);
            IEnergyFilterShutteringEvents_SinkHelper helper = default(IEnergyFilterShutteringEvents_SinkHelper);

            lock (this)
            {
                // A null list means nothing is connected, so removing a handler then does nothing.
                if ((m_aEventSinkHelpers != null))
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; (Index < Count); Index = (Index + 1))
                    {
                        helper = ((IEnergyFilterShutteringEvents_SinkHelper)(m_aEventSinkHelpers[Index]));
                        // Delegate Equals compares target and method. Only the first matching sink
                        // is removed, and the break right after RemoveAt keeps the loop from
                        // reading shifted indexes.
                        if (((helper.m_StateChangedDelegate != null) && helper.m_StateChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if ((Count == 1))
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

        public IEnergyFilterShutteringEvents_EventProvider(object container)
        {
            // The cast makes a container without IConnectionPointContainer fail here with
            // InvalidCastException, rather than at the first add.
            m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container, false);

        }
        public void Dispose()
        {
            lock (this)
            {
                // Once the connection is gone, Dispose skips this block, so calling it twice has
                // no further effect.
                if (m_ConnectionPoint != null)
                {
                    foreach (IEnergyFilterShutteringEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

}
