/*
 * Adapts the fib source disruption COM connection point to add/remove accessors. Every subscribed
 * handler gets its own advised sink helper, and the helpers are listed together with their
 * cookies. Init finds the connection point on the first add. Removing the last helper releases the
 * connection point and clears the list, and Dispose unadvises whatever remains. Add, remove and
 * Dispose all lock this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IFibSourceDisruptionEvents_EventProvider : Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_Event, System.IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only while the connection point is null. It builds the interface ID from its
        /// 16-byte form, and a new empty list takes the place of the null one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            Guid CorrespondingEventInterface = new Guid(new byte[] { 0x3C, 0x60, 0x0C, 0x1E, 0x5A, 0x9D, 0x1B, 0x42, 0x88, 0xE6, 0x01, 0x21, 0x42, 0x46, 0x0A, 0x0F });
            m_ConnectionPointContainer.FindConnectionPoint(ref CorrespondingEventInterface, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        public void add_OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_SinkHelper();

                int cookie = 0;
                // Advise comes before the list add, so if it throws, no helper without a valid
                // cookie is left in the list.
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_OnFibSourceDisruptionAlertDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes only the first helper whose delegate equals the handler and unadvises its
        /// cookie; an unknown or null handler changes nothing. nCount is read before RemoveAt, so a
        /// value of 1 means the list has just emptied. The loop must break because the list is now
        /// shorter than nCount.
        /// </summary>
        public void remove_OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_OnFibSourceDisruptionAlertDelegate != null && aEventSinkHelper.m_OnFibSourceDisruptionAlertDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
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
        public IFibSourceDisruptionEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Unadvises every helper still listed, releases the connection point and nulls both
        /// fields, so a later add starts over through Init. The list is non-null here because every
        /// path sets or clears it together with the connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IFibSourceDisruptionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
