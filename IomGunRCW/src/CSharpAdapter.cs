namespace IomGunRCW {
    using System;
    using System.Security.Permissions;
    using System.Threading;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    /// <summary>
    /// Interface generated for CoClass event provider implementing a
    // single event interface of type IFieldEmissionGunExtractionEvents.
     /// </summary>
    internal sealed partial class IFieldEmissionGunExtractionEvents_EventProvider : IFieldEmissionGunExtractionEvents_Event, System.IDisposable {
        /// <summary>
        /// Holds pointer to ConnectionPointContainer.
         /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds collection of event sinks (Hookups).
         /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds pointer to the connection point for the event interface.
         /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Internal method for initializing the provider object.
        // Locates the connection point and if suceeds creates the
         // collection for holding event sink helpers.
         /// </summary>
        private void Init() {
            // The container is held only weakly, so it must still be alive when Init runs. If it
            // has been collected, Target is null and the lookup throws before any field changes.
            IConnectionPoint pConnectionPoint = null;
            // Interface ID of the outgoing event interface this provider serves. The Guid byte
            // constructor needs exactly 16 bytes, and FindConnectionPoint fails if the container
            // exposes no connection point for this ID.
            System.Guid EventsGUID = new System.Guid(new byte[] { 114, 225, 134, 59, 123, 20, 123, 67, 165, 192, 212, 222, 14, 213, 82, 219 });
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref EventsGUID, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            // The list is created only after the lookup succeeded, so on failure both fields stay
            // null and the next add retries Init. Add tests the connection point and remove tests
            // the list; they are always set and cleared together.
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adds event handlers for the VoltageSettled event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_VoltageSettled(IFieldEmissionGunExtractionEvents_VoltageSettledEventHandler handler) {
            IFieldEmissionGunExtractionEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            // lockTaken tells the finally block whether Enter really acquired the lock, so Exit is
            // never called for a lock this thread does not hold.
            bool lockTaken = false;
            try {
                // Every add and remove on this provider locks the provider itself, so changes to
                // the list and the connection point, and Init, run one at a time.
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    // The connection point is found lazily on the first add, and again after the
                    // last remove has reset it to null.
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IFieldEmissionGunExtractionEvents_SinkHelper();
                // Cleared before the call; Advise supplies the real value through the out
                // parameter.
                dwCookie = 0;
                // Advise runs before the delegate is stored, so an event raised in between finds a
                // null delegate and the sink drops it. If Advise throws, nothing is added to the
                // list and the finally block still releases the lock.
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                // The cookie is the only key Unadvise accepts, so it must stay on the sink that
                // owns this connection.
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_VoltageSettledDelegate = handler;
                // The sink is added last, so a failed Advise leaves the list unchanged. Each add
                // makes its own sink and its own connection, so three handlers mean three Advise
                // calls and three list entries.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the VoltageSettled event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_VoltageSettled(IFieldEmissionGunExtractionEvents_VoltageSettledEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // A null list means no handler was added yet or the last one was removed. Removing
                // then does nothing, and so does removing a handler that was never added.
                if ((m_aEventSinkHelpers != null)) {
                    // The count is read once, before any removal, and is reused below to detect
                    // that the last sink was removed.
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IFieldEmissionGunExtractionEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IFieldEmissionGunExtractionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Only sinks whose delegate for this event is set can match. Sinks in the
                        // shared list that were made for other events of the interface keep this
                        // field null and are skipped. Delegate equality compares target and
                        // method, so a new delegate built from the same method and instance still
                        // matches.
                        if (((aEventSinkHelper.m_VoltageSettledDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_VoltageSettledDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            // The sink leaves the list before Unadvise, so if Unadvise throws, the
                            // entry is already gone and the lock is still released.
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                // nEventSinkHelpers was read before RemoveAt, so a value of 1 here
                                // means the list is now empty. The connection point is then
                                // released and both fields are reset, so the next add runs Init
                                // again and gets a fresh connection point.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed, so a handler added twice
                            // needs two removes. The break also keeps the loop from reading past
                            // the list, which has shrunk by one while the loop bound has not.
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Adds event handlers for the RangeChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_RangeChanged(IFieldEmissionGunExtractionEvents_RangeChangedEventHandler handler) {
            IFieldEmissionGunExtractionEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IFieldEmissionGunExtractionEvents_SinkHelper();
                // The RangeChanged sink is a separate entry in the same list as the VoltageSettled
                // sinks, with its own cookie.
                dwCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_RangeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the RangeChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_RangeChanged(IFieldEmissionGunExtractionEvents_RangeChangedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IFieldEmissionGunExtractionEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IFieldEmissionGunExtractionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Sinks made for VoltageSettled or TargetVoltageChanged leave this field
                        // null, so they never match here.
                        if (((aEventSinkHelper.m_RangeChangedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_RangeChangedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                // The count was read before removal, so this releases only when
                                // the removed RangeChanged sink was the last entry of any event.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Adds event handlers for the TargetVoltageChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_TargetVoltageChanged(IFieldEmissionGunExtractionEvents_TargetVoltageChangedEventHandler handler) {
            IFieldEmissionGunExtractionEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IFieldEmissionGunExtractionEvents_SinkHelper();
                dwCookie = 0;
                // Each TargetVoltageChanged handler gets its own connection, just like the other
                // two events of this interface.
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_TargetVoltageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the TargetVoltageChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_TargetVoltageChanged(IFieldEmissionGunExtractionEvents_TargetVoltageChangedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IFieldEmissionGunExtractionEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IFieldEmissionGunExtractionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // The same delegate may also be registered for another event. Only the
                        // TargetVoltageChanged field is compared, so that other registration
                        // stays.
                        if (((aEventSinkHelper.m_TargetVoltageChangedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_TargetVoltageChangedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                // Releasing here also ends connections for other events only if
                                // none remain, because the count covers the whole shared list.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Creates new instance of the EventProvide class for a specified object.
        // The object passed as parameter should be the original object
         /// implementing IConnectionPointContainer.
         /// </summary>
        public IFieldEmissionGunExtractionEvents_EventProvider(object connectionPointContainer) {
            // Create WeakReference to the container.
            m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(connectionPointContainer)), false);
        }
        /// <summary>
        /// Disposes the connection to the event source.
         /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IFieldEmissionGunExtractionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// This is the pointer to the Event interface that passed to upper class
     /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IFieldEmissionGunFocusIndexEvents_SinkHelper : IFieldEmissionGunFocusIndexEvents {
        /// <summary>
        /// A sink carries one delegate per event of the interface, but the provider sets only the
        /// one for the event being added. The others stay null, so that sink forwards only that
        /// event.
        /// </summary>
        public IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler m_FocusIndexChangedDelegate;
        public IFieldEmissionGunFocusIndexEvents_FocusedEventHandler m_FocusedDelegate;
        /// <summary>
        /// Stays 0 until Advise returns. It is then passed back to Unadvise when the handler is
        /// removed.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Implements IFieldEmissionGunFocusIndexEvents.FocusIndexChanged".
         /// </summary>
        public void FocusIndexChanged(FegFocusIndex NewFocusIndex) {
            // The delegate is copied to a local so the null test and the call use the same value,
            // even if the field changes on another thread.
            IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler eh;
            eh = m_FocusIndexChangedDelegate;
            if ((eh != null)) {
                eh(NewFocusIndex);
            }
        }
        /// <summary>
        /// Implements IFieldEmissionGunFocusIndexEvents.Focused".
         /// </summary>
        public void Focused() {
            IFieldEmissionGunFocusIndexEvents_FocusedEventHandler eh;
            eh = m_FocusedDelegate;
            if ((eh != null)) {
                eh();
            }
        }
        /// <summary>
        /// Internal, so only this assembly creates sinks. All delegates start null, so events that
        /// arrive before a handler is stored are ignored.
        /// </summary>
        internal IFieldEmissionGunFocusIndexEvents_SinkHelper() {
            m_dwCookie = 0;
            m_FocusIndexChangedDelegate = null;
            m_FocusedDelegate = null;
        }
    }
    /// <summary>
    /// Interface generated for CoClass event provider implementing a
    // single event interface of type IFieldEmissionGunFocusIndexEvents.
     /// </summary>
    internal sealed partial class IFieldEmissionGunFocusIndexEvents_EventProvider : IFieldEmissionGunFocusIndexEvents_Event, System.IDisposable {
        /// <summary>
        /// Holds pointer to ConnectionPointContainer.
         /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds collection of event sinks (Hookups).
         /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds pointer to the connection point for the event interface.
         /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Internal method for initializing the provider object.
        // Locates the connection point and if suceeds creates the
         // collection for holding event sink helpers.
         /// </summary>
        private void Init() {
            // Same lazy lookup as the extraction provider; the weakly held container must still be
            // alive.
            IConnectionPoint pConnectionPoint = null;
            // Interface ID of the focus-index event interface; it must match a connection point
            // the container exposes, or the lookup fails.
            System.Guid EventsGUID = new System.Guid(new byte[] { 68, 225, 18, 23, 21, 9, 209, 79, 149, 133, 204, 253, 153, 109, 186, 82 });
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref EventsGUID, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adds event handlers for the FocusIndexChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_FocusIndexChanged(IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler handler) {
            IFieldEmissionGunFocusIndexEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    // Either event of this interface can trigger the first Init; both share one
                    // connection point and one list.
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IFieldEmissionGunFocusIndexEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_FocusIndexChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the FocusIndexChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_FocusIndexChanged(IFieldEmissionGunFocusIndexEvents_FocusIndexChangedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IFieldEmissionGunFocusIndexEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IFieldEmissionGunFocusIndexEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Sinks created by add_Focused leave this field null and are skipped.
                        if (((aEventSinkHelper.m_FocusIndexChangedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_FocusIndexChangedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                // Reached only when the removed sink was the last one for both
                                // FocusIndexChanged and Focused.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Adds event handlers for the Focused event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_Focused(IFieldEmissionGunFocusIndexEvents_FocusedEventHandler handler) {
            IFieldEmissionGunFocusIndexEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IFieldEmissionGunFocusIndexEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_FocusedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the Focused event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_Focused(IFieldEmissionGunFocusIndexEvents_FocusedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IFieldEmissionGunFocusIndexEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IFieldEmissionGunFocusIndexEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Sinks created by add_FocusIndexChanged leave this field null and are
                        // skipped.
                        if (((aEventSinkHelper.m_FocusedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_FocusedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Creates new instance of the EventProvide class for a specified object.
        // The object passed as parameter should be the original object
         /// implementing IConnectionPointContainer.
         /// </summary>
        public IFieldEmissionGunFocusIndexEvents_EventProvider(object connectionPointContainer) {
            // Create WeakReference to the container.
            m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(connectionPointContainer)), false);
        }
        /// <summary>
        /// Disposes the connection to the event source.
         /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IFieldEmissionGunFocusIndexEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// This is the pointer to the Event interface that passed to upper class
     /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IFieldEmissionGunStatusEvents_SinkHelper : IFieldEmissionGunStatusEvents {
        /// <summary>
        /// The only event delegate on this sink; the provider sets it on add and compares it on
        /// remove.
        /// </summary>
        public IFieldEmissionGunStatusEvents_StatusChangedEventHandler m_StatusChangedDelegate;
        public int m_dwCookie;
        /// <summary>
        /// Implements IFieldEmissionGunStatusEvents.StatusChanged".
         /// </summary>
        public void StatusChanged(enOperableStatus NewStatus) {
            // Local copy keeps the null test and the invocation on the same delegate value.
            IFieldEmissionGunStatusEvents_StatusChangedEventHandler eh;
            eh = m_StatusChangedDelegate;
            if ((eh != null)) {
                eh(NewStatus);
            }
        }
        /// <summary>
        /// The delegate starts null, so a StatusChanged event that arrives between Advise and the
        /// assignment is ignored.
        /// </summary>
        internal IFieldEmissionGunStatusEvents_SinkHelper() {
            m_dwCookie = 0;
            m_StatusChangedDelegate = null;
        }
    }
    /// <summary>
    /// Interface generated for CoClass event provider implementing a
    // single event interface of type IFieldEmissionGunStatusEvents.
     /// </summary>
    internal sealed partial class IFieldEmissionGunStatusEvents_EventProvider : IFieldEmissionGunStatusEvents_Event, System.IDisposable {
        /// <summary>
        /// Holds pointer to ConnectionPointContainer.
         /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds collection of event sinks (Hookups).
         /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds pointer to the connection point for the event interface.
         /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Internal method for initializing the provider object.
        // Locates the connection point and if suceeds creates the
         // collection for holding event sink helpers.
         /// </summary>
        private void Init() {
            IConnectionPoint pConnectionPoint = null;
            // Interface ID of the status event interface passed to FindConnectionPoint. This
            // interface has one event, so every sink in the list serves StatusChanged.
            System.Guid EventsGUID = new System.Guid(new byte[] { 132, 158, 255, 194, 243, 153, 22, 70, 163, 17, 40, 10, 249, 242, 135, 152 });
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref EventsGUID, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adds event handlers for the StatusChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_StatusChanged(IFieldEmissionGunStatusEvents_StatusChangedEventHandler handler) {
            IFieldEmissionGunStatusEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IFieldEmissionGunStatusEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_StatusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the StatusChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_StatusChanged(IFieldEmissionGunStatusEvents_StatusChangedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IFieldEmissionGunStatusEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IFieldEmissionGunStatusEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if (((aEventSinkHelper.m_StatusChangedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_StatusChangedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                // With a single event per interface, this runs when the last
                                // StatusChanged handler is removed.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Creates new instance of the EventProvide class for a specified object.
        // The object passed as parameter should be the original object
         /// implementing IConnectionPointContainer.
         /// </summary>
        public IFieldEmissionGunStatusEvents_EventProvider(object connectionPointContainer) {
            // Create WeakReference to the container.
            m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(connectionPointContainer)), false);
        }
        /// <summary>
        /// Disposes the connection to the event source.
         /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IFieldEmissionGunStatusEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    // This is the pointer to the Event interface that passed to upper class
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IHighTensionEvents_SinkHelper : IHighTensionEvents {
        /// <summary>
        /// Only one of these two fields is meant to be set per sink; the provider fills the one for
        /// the event being added.
        /// </summary>
        public IHighTensionEvents_VoltageChangedEventHandler m_VoltageChangedDelegate;
        public IHighTensionEvents_StatusChangedEventHandler m_StatusChangedDelegate;
        public int m_dwCookie;
        /// <summary>
        /// Implements IHighTensionEvents.VoltageChanged".
         /// </summary>
        public void VoltageChanged(double Voltage) {
            // Local copy keeps the null test and the invocation on the same delegate value.
            IHighTensionEvents_VoltageChangedEventHandler eh;
            eh = m_VoltageChangedDelegate;
            if ((eh != null)) {
                eh(Voltage);
            }
        }
        /// <summary>
        /// Implements IHighTensionEvents.StatusChanged".
         /// </summary>
        public void StatusChanged(enOperableStatus Status) {
            IHighTensionEvents_StatusChangedEventHandler eh;
            eh = m_StatusChangedDelegate;
            if ((eh != null)) {
                eh(Status);
            }
        }
        /// <summary>
        /// Both delegates start null, so events reach no handler until the provider assigns one.
        /// </summary>
        internal IHighTensionEvents_SinkHelper() {
            m_dwCookie = 0;
            m_VoltageChangedDelegate = null;
            m_StatusChangedDelegate = null;
        }
    }
    /// <summary>
    /// Interface generated for CoClass event provider implementing a
    // single event interface of type IHighTensionEvents.
     /// </summary>
    internal sealed partial class IHighTensionEvents_EventProvider : IHighTensionEvents_Event, System.IDisposable {
        /// <summary>
        /// Holds pointer to ConnectionPointContainer.
         /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds collection of event sinks (Hookups).
         /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Holds pointer to the connection point for the event interface.
         /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Internal method for initializing the provider object.
        // Locates the connection point and if suceeds creates the
         // collection for holding event sink helpers.
         /// </summary>
        private void Init() {
            IConnectionPoint pConnectionPoint = null;
            // Interface ID of the high-tension event interface; FindConnectionPoint fails if the
            // container does not expose it.
            System.Guid EventsGUID = new System.Guid(new byte[] { 156, 46, 237, 181, 217, 234, 8, 73, 147, 69, 31, 51, 111, 75, 243, 74 });
            ((IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref EventsGUID, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Adds event handlers for the VoltageChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_VoltageChanged(IHighTensionEvents_VoltageChangedEventHandler handler) {
            IHighTensionEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IHighTensionEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_VoltageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the VoltageChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_VoltageChanged(IHighTensionEvents_VoltageChangedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IHighTensionEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IHighTensionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // Sinks added for StatusChanged keep this field null, so they are skipped
                        // here.
                        if (((aEventSinkHelper.m_VoltageChangedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_VoltageChangedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Adds event handlers for the StatusChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void add_StatusChanged(IHighTensionEvents_StatusChangedEventHandler handler) {
            IHighTensionEvents_SinkHelper aEventSinkHelper;
            int dwCookie;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                // If first time initialize me.
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                // Create the sink object to handle events.
                aEventSinkHelper = new IHighTensionEvents_SinkHelper();
                dwCookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out dwCookie);
                aEventSinkHelper.m_dwCookie = dwCookie;
                // Associate the delegate with this sinkHelper.
                aEventSinkHelper.m_StatusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes event handlers for the StatusChanged event.
        // The implementation automatically manages multicast.
         /// </summary>
        public void remove_StatusChanged(IHighTensionEvents_StatusChangedEventHandler handler) {
            // Find the cookie associated with the delegate.
            int nEventSinkHelpers = 0;
            int i = 0;
            bool lockTaken = false;
            try {
                Monitor.Enter(this, ref lockTaken);
                if ((m_aEventSinkHelpers != null)) {
                    nEventSinkHelpers = m_aEventSinkHelpers.Count;
                    IHighTensionEvents_SinkHelper aEventSinkHelper;
                    for (i = 0; (i < nEventSinkHelpers); i = (i + 1)) {
                        aEventSinkHelper = ((IHighTensionEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        // This StatusChanged belongs to the high-tension interface and uses a
                        // different list from the field-emission-gun status provider.
                        if (((aEventSinkHelper.m_StatusChangedDelegate != null) 
                                    && Equals(((System.Delegate)(aEventSinkHelper.m_StatusChangedDelegate)), ((System.Delegate)(handler))))) {
                            // Remove the sink.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);
                            // If last one then cleanup.
                            if ((nEventSinkHelpers == 1)) {
                                // Runs only once no VoltageChanged or StatusChanged sink is left
                                // in this provider's list.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally {
                if (lockTaken) {
                    Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Creates new instance of the EventProvide class for a specified object.
        // The object passed as parameter should be the original object
         /// implementing IConnectionPointContainer.
         /// </summary>
        public IHighTensionEvents_EventProvider(object connectionPointContainer) {
            // Create WeakReference to the container.
            m_wkConnectionPointContainer = new System.WeakReference(((IConnectionPointContainer)(connectionPointContainer)), false);
        }
        /// <summary>
        /// Disposes the connection to the event source.
         /// </summary>
        public void Dispose() {
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IHighTensionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Sink for IHighTension2Events. The COM source calls these methods directly, and each forwards
    /// to its delegate only when one is set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IHighTension2Events_SinkHelper : IHighTension2Events {
        public IHighTension2Events_StateChangedEventHandler m_StateChangedDelegate;
        public IHighTension2Events_TargetVoltageChangedEventHandler m_TargetVoltageChangedDelegate;
        public IHighTension2Events_VoltageSettledChangedEventHandler m_VoltageSettledChangedDelegate;
        /// <summary>
        /// Stays 0 until a provider stores the cookie returned by Advise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Processes the state changed events.
         /// </summary>
        public void StateChanged(IomGunRCW.enHighTensionState State) {
            // Local copy keeps the null test and the invocation on the same delegate value.
            IHighTension2Events_StateChangedEventHandler eh;
            eh = m_StateChangedDelegate;
            if ((eh != null)) {
                eh(State);
            }
        }
        /// <summary>
        /// Processes the target voltage changed events.
         /// </summary>
        public void TargetVoltageChanged(double Voltage) {
            IHighTension2Events_TargetVoltageChangedEventHandler eh;
            eh = m_TargetVoltageChangedDelegate;
            if ((eh != null)) {
                eh(Voltage);
            }
        }
        /// <summary>
        /// Processes the Voltage Settled Changed events.
         /// </summary>
        public void VoltageSettledChanged(double Voltage) {
            IHighTension2Events_VoltageSettledChangedEventHandler eh;
            eh = m_VoltageSettledChangedDelegate;
            if ((eh != null)) {
                eh(Voltage);
            }
        }
        /// <summary>
        /// All three delegates start null, so any event arriving before one is assigned is ignored.
        /// </summary>
        internal IHighTension2Events_SinkHelper() {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_TargetVoltageChangedDelegate = null;
            m_VoltageSettledChangedDelegate = null;
        }
    }
}
