/*
 * Connects .NET handlers to the ValueChanged event of a COM object that exposes connection points.
 * The constructor keeps only a weak reference to that container. The first add looks up the
 * connection point and starts a sink list, and each add advises one new sink carrying one handler
 * and its cookie. Remove or Dispose unadvises sinks and releases the connection point. Every
 * method that touches this shared state locks the instance first.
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
    internal sealed partial class IEnergyFilterDriftTubeSettingEvents2_EventProvider : IEnergyFilterDriftTubeSettingEvents2_Event, IDisposable
    {

        /// <summary>
        /// Weak, so this provider does not keep the COM container alive; it is read only when Init
        /// connects.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds one sink per added handler; it is null before the first add and again after the
        /// last remove or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means disconnected, which is how add knows to call Init again.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPointContainer ccpc = default(IConnectionPointContainer);
            IConnectionPoint _ConnectionPoint = default(IConnectionPoint);
            Guid _uuid = new Guid(new byte[] { 0x60, 0xc0, 0x84, 0x1d, 0x34, 0x8f, 0xf9, 0x48, 0xa6, 0x1a, 0x2e, 0x33, 0x6f, 0xf4, 0x21, 0xc0 });

            // If the container has been collected, Target is null and the FindConnectionPoint call
            // throws NullReferenceException.
            ccpc = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            ccpc.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            m_ConnectionPoint = _ConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();

        }

        public void add_ValueChanged(IEnergyFilterDriftTubeSettingEvents2_ValueChangedEventHandler handler)
        {
            IEnergyFilterDriftTubeSettingEvents2_SinkHelper helper = default(IEnergyFilterDriftTubeSettingEvents2_SinkHelper);
            int cookie = default(int);

            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                helper = (new IEnergyFilterDriftTubeSettingEvents2_SinkHelper());
                cookie = 0;
                // The returned cookie identifies this sink to the connection point and is the only
                // way to unadvise it later.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }

        }

        public void remove_ValueChanged(IEnergyFilterDriftTubeSettingEvents2_ValueChangedEventHandler handler)
        {
            int Index = default(int);
            int Count = default(int);
            IEnergyFilterDriftTubeSettingEvents2_SinkHelper helper = default(IEnergyFilterDriftTubeSettingEvents2_SinkHelper);

            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    Count = m_aEventSinkHelpers.Count;

                    for (Index = 0; (Index < Count); Index = (Index + 1))
                    {
                        helper = ((IEnergyFilterDriftTubeSettingEvents2_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if (((helper.m_ValueChangedDelegate != null) && helper.m_ValueChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Count was taken before RemoveAt, so 1 means the list is now empty.
                            // With one sink, removing it releases the connection point, and a
                            // later add reconnects through Init.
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

        public IEnergyFilterDriftTubeSettingEvents2_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container, false);

        }
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each remaining sink is unadvised with its own cookie before the connection
                    // point is released; a second Dispose finds the connection point null and
                    // skips this.
                    foreach (IEnergyFilterDriftTubeSettingEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
