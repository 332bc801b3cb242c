/*
 * Lets .NET code subscribe to the sample-count-changed and data-lost events of a COM
 * temperature-stage recording object. The constructor stores the connection-point container, and
 * the first add looks up the connection point and starts a helper list. Each add advises a new
 * sink helper that holds one handler and its cookie. Each remove unadvises the first matching
 * helper, and when none remain it releases the connection point. Both events share one connection
 * point and one list, and every add, remove and Dispose holds the provider's monitor.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class ITemperatureStageRecordingEvents_EventProvider : ITemperatureStageRecordingEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and used by Init each time the connection point has to be
        /// found again.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised sink helpers for both events together; it is null whenever
        /// m_ConnectionPoint is null.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    
    
        /// <summary>
        /// The 16-byte array becomes the Guid given to FindConnectionPoint; the returned point is
        /// stored and the helper list is reset to empty.
        /// </summary>
        private void Init()
        {
    
            IConnectionPoint pConnectionPoint = null;
            Guid tmp = new Guid(new byte[] { 0xd9, 0xc5, 0x4a, 0x89, 0x1a, 0xbe, 0x47, 0x4e, 0x8b, 0x91, 0xd2, 0xd2, 0xcd, 0x4a, 0xfe, 0xb1 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
    
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        public void add_OnTemperatureStageRecordingEventSamplesCountChanged(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler handler)
        {
            // Holding the monitor across Init, Advise and the list update keeps a concurrent
            // remove or Dispose from seeing a helper that has been advised but not yet listed.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Lazy setup means a provider that never gets a handler never touches the
                // connection point.
                if (m_ConnectionPoint == null) Init();
    
                ITemperatureStageRecordingEvents_SinkHelper sinkHelper = new ITemperatureStageRecordingEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only the sample-count delegate is set, so this helper ignores data-lost
                // callbacks.
                sinkHelper.m_OnTemperatureStageRecordingEventSamplesCountChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        public void remove_OnTemperatureStageRecordingEventSamplesCountChanged(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // With no list there is nothing to unsubscribe, and the call returns without
                // error.
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        ITemperatureStageRecordingEvents_SinkHelper sinkHelper = (ITemperatureStageRecordingEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // A helper registered for the data-lost event has a null delegate in this
                        // field and is skipped, even though it lives in the same list.
                        if (sinkHelper.m_OnTemperatureStageRecordingEventSamplesCountChangedDelegate != null && sinkHelper.m_OnTemperatureStageRecordingEventSamplesCountChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Because the list is shared, the connection point stays while any
                            // handler of either event remains. Example: one sample-count helper
                            // and one data-lost helper give cnt 2, so removing one keeps the
                            // connection point.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
    
                            // Only one helper is removed per call; the stale cnt would also
                            // overrun the shortened list.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        public void add_OnTemperatureStageRecordingEventDataLost(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null) Init();
    
                ITemperatureStageRecordingEvents_SinkHelper sinkHelper = new ITemperatureStageRecordingEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // This mirrors the sample-count add, except that the handler goes into the
                // data-lost delegate field.
                sinkHelper.m_OnTemperatureStageRecordingEventDataLostDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        public void remove_OnTemperatureStageRecordingEventDataLost(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        ITemperatureStageRecordingEvents_SinkHelper sinkHelper = (ITemperatureStageRecordingEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (sinkHelper.m_OnTemperatureStageRecordingEventDataLostDelegate != null && sinkHelper.m_OnTemperatureStageRecordingEventDataLostDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (cnt == 1)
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
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        /// <summary>
        /// The cast fails at once if the object is not a connection-point container.
        /// </summary>
        public ITemperatureStageRecordingEvents_EventProvider (Object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }
    
    
        /// <summary>
        /// Unadvises the helpers of both events in list order, releases the connection point and
        /// clears the fields, so a later add would call Init again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ITemperatureStageRecordingEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Tells the garbage collector not to run a finalizer for this provider.
            System.GC.SuppressFinalize(this);
        }
    }
}
