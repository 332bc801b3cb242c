/*
 * Forwards the list-changed event of a COM beam-currents object to .NET delegates through the
 * connection-point pattern. The provider finds the connection point on the first add, then advises
 * one new sink helper per handler, storing the handler and its cookie in that helper. Removing the
 * final helper, or calling Dispose, unadvises it, releases the connection point and clears the
 * list. Add, remove and Dispose serialize on the provider's own monitor.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IBeamCurrentsEvents_SinkHelper : IBeamCurrentsEvents
    {
        /// <summary>
        /// The Advise cookie, kept so that remove and Dispose can end this single subscription.
        /// </summary>
        public int m_dwCookie;
        public IBeamCurrentsEvents_OnListChangedEventHandler m_OnListChangedDelegate;
    
    
        public void OnListChanged()
        {
            // When no handler has been stored yet the callback does nothing.
            if (m_OnListChangedDelegate != null) m_OnListChangedDelegate();
        }
    
    
        internal IBeamCurrentsEvents_SinkHelper ()
        {
            m_dwCookie = 0;
    
            m_OnListChangedDelegate = null;
        }
    }
    
    internal sealed partial class IBeamCurrentsEvents_EventProvider : IBeamCurrentsEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    
    
        /// <summary>
        /// The Guid from these bytes selects the connection point inside the container; the helper
        /// list is created fresh at the same moment, so both are null or both are set.
        /// </summary>
        private void Init()
        {
    
            IConnectionPoint pConnectionPoint = null;
            Guid tmp = new Guid(new byte[] { 0x37, 0x78, 0xb9, 0x58, 0x74, 0xc3, 0x6c, 0x4c, 0x9f, 0x0b, 0x0f, 0xa5, 0x42, 0x4b, 0xf0, 0x46 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pConnectionPoint);
    
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        public void add_OnListChanged(IBeamCurrentsEvents_OnListChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means there is no live subscription, either because
                // nothing was added yet or because everything was removed or disposed.
                if (m_ConnectionPoint == null) Init();
    
                IBeamCurrentsEvents_SinkHelper sinkHelper = new IBeamCurrentsEvents_SinkHelper();
                int cookie = 0;
                // Every handler gets its own Advise call and cookie, even when the same handler is
                // added more than once.
                m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnListChangedDelegate = handler;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    
        public void remove_OnListChanged(IBeamCurrentsEvents_OnListChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; ++i)
                    {
                        IBeamCurrentsEvents_SinkHelper sinkHelper = (IBeamCurrentsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The first helper whose delegate equals the handler is removed; a handler
                        // that was never added leaves the list unchanged.
                        if (sinkHelper.m_OnListChangedDelegate != null && sinkHelper.m_OnListChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The count was taken before removal, so the value 1 means no helpers
                            // remain and the connection point can be released.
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
    
        public IBeamCurrentsEvents_EventProvider (Object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }
    
    
        /// <summary>
        /// Ends every remaining subscription by its cookie before the connection point is released.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IBeamCurrentsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
