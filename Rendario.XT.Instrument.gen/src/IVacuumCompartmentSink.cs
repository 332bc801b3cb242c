/*
 * Connects .NET delegates to a COM source's connection point for one vacuum compartment
 * notification that carries the new state. Each added delegate gets its own sink helper, advised
 * to a connection point found on the first add, and the sink is kept with its cookie in a list.
 * Removing a delegate unadvises its sink, and the last removal or Dispose releases the connection
 * point, so a later add looks it up again.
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
    public sealed class IVacuumCompartmentEvents_SinkHelper : IVacuumCompartmentEvents
    {
        /// <summary>
        /// Gets and sets IVacuumCompartmentEvents_OnStateChangedEventHandler events
        /// </summary>
        public IVacuumCompartmentEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        /// <summary>
        /// Event identifier
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Event occurs when OnStateChanged event is fired
        /// </summary>
        /// <param name="State"></param>
        public void OnStateChanged(enVacuumCompartmentState State)
        {
            // Null until add_OnStateChanged assigns the delegate after Advise; a callback arriving
            // in that gap is ignored.
            if ((this.m_OnStateChangedDelegate != null))
            {
                this.m_OnStateChangedDelegate(State);
            }
        }

        /// <summary>
        /// IVacuumCompartmentEvents_SinkHelper constructor
        /// </summary>
        internal IVacuumCompartmentEvents_SinkHelper()
        {
            // The cookie is 0 until add stores the value returned by Advise.
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
        }
    }

    /// <summary>
    /// Works as dispatcher for event handling by managing event sink helpers
    /// </summary>
    internal sealed partial class IVacuumCompartmentEvents_EventProvider : IVacuumCompartmentEvents_Event, System.IDisposable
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
            ComTypes.IConnectionPoint pCP = null;
            // These bytes form the IID of the event interface to look up; it must be one the
            // source exposes.
            System.Guid tmpIID = new System.Guid(new byte[] { 0xC0, 0xFC, 0x80, 0x8, 0x7A, 0x7F, 0x46, 0x40, 0xA9, 0xD6, 0xC6, 0xFB, 0xCB, 0xDF, 0xD7, 0xE3 });
            // A throw here leaves m_ConnectionPoint null and the list unset, so the next add
            // retries.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds OnStateChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnStateChanged(IVacuumCompartmentEvents_OnStateChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // One sink per call, so a delegate added twice fires twice per state change until
                // it is removed twice.
                IVacuumCompartmentEvents_SinkHelper pSink = new IVacuumCompartmentEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnStateChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnStateChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnStateChanged(IVacuumCompartmentEvents_OnStateChangedEventHandler value)
        {
            lock (this)
            {
                // Nothing can be removed before the first add, or after the last remove or
                // Dispose.
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        IVacuumCompartmentEvents_SinkHelper pSink = ((IVacuumCompartmentEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches the first listed sink whose delegate equals value, with equality
                        // comparing target and method.
                        if (((pSink.m_OnStateChangedDelegate != null) 
                                    && ((pSink.m_OnStateChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnStateChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // cnt is the count before RemoveAt, so 1 means the last sink just went
                            // and the connection point is released.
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
        public IVacuumCompartmentEvents_EventProvider(object container)
        {
            // No connection is made here; the cast throws if container is not an
            // IConnectionPointContainer.
            m_ConnectionPointContainer = ((ComTypes.IConnectionPointContainer)(container));
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each remaining sink is unadvised by its cookie before the single release.
                    foreach (IVacuumCompartmentEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, whether or not anything was connected.
            System.GC.SuppressFinalize(this);
        }
    }
}
