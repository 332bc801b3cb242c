using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
    /// Handles the IRetractableDeviceEvents COM events and dispatches each event
    /// to the dynamically-added event handlers

    internal sealed partial class IRetractableDeviceEvents_EventProvider : IRetractableDeviceEvents_Event, IDisposable
    {
        #region IRetractableDeviceEvents_Event Members

        /// Adds the specified OnStateChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler eventHandler)
        {
            // Every add and remove method locks on this provider instance, so the sink list and
            // the connection point are never changed by two threads at once.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    // The connection point is found only on the first subscription, or after the
                    // last remove released it. Init also starts a new, empty sink list.
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IRetractableDeviceEvents_SinkHelper eventSinkHelper = new IRetractableDeviceEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                // Each handler gets its own sink and cookie, so adding the same handler twice
                // needs two removes. If Advise throws, the sink is never listed.
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                // The sink is already advised here. An event that arrives before this assignment
                // sees a null delegate and is dropped.
                eventSinkHelper.m_OnStateChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnStateChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler eventHandler)
        {
            Monitor.Enter(this);

            try
            {
                // The list is null before the first add and after the last remove. Removing in
                // that state, or removing an unknown handler, does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IRetractableDeviceEvents_SinkHelper sinkHelper = (IRetractableDeviceEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Delegate Equals compares target and method. Only the first matching sink
                        // is removed per call.
                        if ((sinkHelper.m_OnStateChangedDelegate != null) && (sinkHelper.m_OnStateChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // The sink leaves the list before Unadvise, so if Unadvise throws, the
                            // sink is no longer tracked.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                // count holds the size before RemoveAt, so a value of 1 means no
                                // sinks remain, and the connection point can be released.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // With the list nulled, the next add runs Init again.
                                this.m_aEventSinkHelpers = null;
                            }

                            // Stopping right after RemoveAt avoids reading shifted indexes beyond
                            // the shortened list.
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnInsertAllowedChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler eventHandler)
        {
            // This follows the same lock, lazy Init and per-handler sink pattern as
            // add_OnStateChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IRetractableDeviceEvents_SinkHelper eventSinkHelper = new IRetractableDeviceEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnInsertAllowedChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnInsertAllowedChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnStateChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IRetractableDeviceEvents_SinkHelper sinkHelper = (IRetractableDeviceEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnInsertAllowedChangedDelegate != null) && (sinkHelper.m_OnInsertAllowedChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Adds the specified OnRetractAllowedChanged event handler to the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be added</param>
        public void add_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler eventHandler)
        {
            // This follows the same lock, lazy Init and per-handler sink pattern as
            // add_OnStateChanged.
            Monitor.Enter(this);

            try
            {
                // If this is the first event handler to be added, find the connection point and get the cookie
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                // Create an internal event sink to subscribe to COM events
                IRetractableDeviceEvents_SinkHelper eventSinkHelper = new IRetractableDeviceEvents_SinkHelper();

                // Add the event sink to the connection point
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);

                // Set the cookie and delegate variables on the event sink
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnRetractAllowedChangedDelegate = eventHandler;

                // Add the event sink to the list of clients interested in receing events.
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// Removes the specified OnRetractAllowedChanged event handler from the list of handlers to be dispatched when this event is fired
        /// <param name="eventHandler"> The event handler to be removed</param>
        public void remove_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler eventHandler)
        {
            // This follows the same matching and last-sink release rules as remove_OnStateChanged.
            Monitor.Enter(this);

            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Search the list to find the event sink with the specified delegate
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IRetractableDeviceEvents_SinkHelper sinkHelper = (IRetractableDeviceEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_OnRetractAllowedChangedDelegate != null) && (sinkHelper.m_OnRetractAllowedChangedDelegate.Equals(eventHandler)))
                        {
                            // Remove the sink from the list and unadvise the connection point
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // If this is the last event handler to be removed, release the connection
                            // point and set the connection point field to null
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }

                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        #endregion

        #region Constructor

        public IRetractableDeviceEvents_EventProvider(Object objectWithConnectionPoint)
        {
            // The cast throws if the object does not expose IConnectionPointContainer. The lookup
            // of the connection point waits until the first add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)objectWithConnectionPoint;
        }

        #endregion

        #region Helpers

        /// Called from each method that modifies the event sink collection to find the connection point and get an advise cookie the first time a sink is added
        private void Init()
        {
            IConnectionPoint connectionPoint = null;
            // This is the event interface ID used to find the connection point. It must match the
            // source exactly, or the lookup fails.
            Guid g = new Guid(new byte[] { 0x15, 0x29, 0x6B, 0x83, 0x43, 0xEF, 0xF9, 0x48, 0xAD, 0x11, 0x8A, 0x17, 0xC9, 0x91, 0x99, 0x9E });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // The connection point container containing the connection depoint
        private IConnectionPointContainer m_ConnectionPointContainer;

        // List of active EventSink objects
        private ArrayList m_aEventSinkHelpers;

        // The connection point
        private IConnectionPoint m_ConnectionPoint;

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IRetractableDeviceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
