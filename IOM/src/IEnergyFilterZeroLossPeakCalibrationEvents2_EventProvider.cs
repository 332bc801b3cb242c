/*
 * Routes the ValueChanged callbacks of a COM connection-point container to .NET handlers, each
 * wrapped in one sink helper. Only a weak reference to the container is kept. The connection point
 * is found the first time a handler is added, and it is released when the last handler is removed
 * or the provider is disposed. The connection point and the sink list are set up and torn down
 * together, always under a lock on the provider.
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
    internal sealed partial class IEnergyFilterZeroLossPeakCalibrationEvents2_EventProvider : IEnergyFilterZeroLossPeakCalibrationEvents2_Event, IDisposable
    {

        /// <summary>
        /// This is a short weak reference (trackResurrection false), so the provider does not keep
        /// the container from being collected.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPointContainer ccpc = default(IConnectionPointContainer);
            IConnectionPoint _ConnectionPoint = default(IConnectionPoint);
            // This must match an interface id the container offers a connection point for;
            // otherwise FindConnectionPoint fails with a COM exception.
            Guid _uuid = new Guid(new byte[] { 0xee, 0x16, 0xc4, 0x62, 240, 0xdd, 0xc1, 0x45, 0x91, 0x7b, 0xf8, 0x49, 0x7c, 0x16, 0x53, 0x9f });

            ccpc = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            ccpc.FindConnectionPoint(ref _uuid, out _ConnectionPoint);
            m_ConnectionPoint = _ConnectionPoint;

            m_aEventSinkHelpers = new ArrayList();

        }

        public void add_ValueChanged(IEnergyFilterZeroLossPeakCalibrationEvents2_ValueChangedEventHandler handler)
        {
            IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper helper = default(IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper);
            int cookie = default(int);

            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                helper = (new IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper());
                cookie = 0;
                // After Advise, the COM object can call the sink's ValueChanged; the cookie it
                // returns is stored so this exact sink can be unadvised.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ValueChangedDelegate = handler;
                // The sink is stored so remove and Dispose can find its cookie to unadvise it.
                m_aEventSinkHelpers.Add(helper);
            }

        }

        public void remove_ValueChanged(IEnergyFilterZeroLossPeakCalibrationEvents2_ValueChangedEventHandler handler)
        {
            int Index = default(int);
            int Count = default(int);
            IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper helper = default(IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper);

            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    Count = m_aEventSinkHelpers.Count;

                    // Count is fixed before the loop, and the loop stops at the first sink whose
                    // handler equals the given one, so a handler added twice needs two removes.
                    for (Index = 0; (Index < Count); Index = (Index + 1))
                    {
                        helper = ((IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper)(m_aEventSinkHelpers[Index]));
                        if (((helper.m_ValueChangedDelegate != null) && helper.m_ValueChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(Index);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // For example, with two sinks Count is 2 and the connection stays
                            // open. With one sink, removing it empties the list, so the connection
                            // point is released and both fields reset to null.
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

        public IEnergyFilterZeroLossPeakCalibrationEvents2_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new System.WeakReference((IConnectionPointContainer)container, false);

        }
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Unadvise uses each sink's stored cookie. Afterwards the provider is back in
                    // its unconnected state, and a later add would reconnect through Init.
                    foreach (IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
