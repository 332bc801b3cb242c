#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    
    
    internal sealed partial class IControlItemExternalTransferStateEvents_EventProvider : IControlItemExternalTransferStateEvents_Event, IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never cleared. Init can therefore look the connection
        /// point up again after a removal or Dispose has released it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one helper per successful add_ call, across all event kinds, and each add_ sets
        /// only one delegate field on its helper. It is null before the first add_ and again after
        /// the last removal or Dispose, always together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means "not connected". Every add_ method tests this field to decide whether Init
        /// must run first, and the last remove_ or Dispose puts it back to null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only inside the lock, from an add_ method that found m_ConnectionPoint null. The
        /// list is null in that state too, so replacing it with an empty list drops no helpers.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;

            // The sixteen bytes are the interface id under which the container exposes this event
            // interface. The Guid is a local because FindConnectionPoint takes it by ref.
            System.Guid g_IID_IControlItemExternalTransferStateEvents = new System.Guid(new byte[] { 221,225,245,165,252,202,250,76,188,94,150,150,116,71,212,224 });
            // A failing HRESULT surfaces as an exception here, before either field is assigned.
            // m_ConnectionPoint then stays null and the list stays unset, so the next add_ call
            // simply retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref g_IID_IControlItemExternalTransferStateEvents, out pCP);
            // Both fields are set only after the lookup succeeds, which keeps the pair consistent
            // for the add_ and remove_ methods.
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Every call makes a separate subscription, even for a handler already added. Adding the
        /// same delegate twice advises two sinks, and the caller must then remove it twice to stop
        /// both.
        /// </summary>
        public void add_OnValueChanged(IControlItemExternalTransferStateEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the cookie and handler are stored. If it throws, the new
                // helper is discarded and the list is left as it was.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is the only value remove_ and Dispose can hand back to Unadvise to
                // end this subscription, so it must be kept with the helper.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnValueChangedDelegate = handler;
                // Each helper goes on the end of the list, so earlier subscriptions are found
                // first by the remove_ search.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Searches the list from index 0 and removes only the first helper whose OnValueChanged
        /// delegate equals the handler. Helpers of other event kinds are skipped because their
        /// field for this event is null.
        /// </summary>
        public void remove_OnValueChanged(IControlItemExternalTransferStateEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    // This is the size before any removal. It drives both the loop bound and the
                    // later test of whether this was the last helper.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Delegate equality compares target and method, so a new delegate
                            // built from the same method on the same object still matches the one
                            // that was added.
                            if (((helper.m_OnValueChangedDelegate != null) 
                                        && helper.m_OnValueChangedDelegate.Equals(handler))) {
                                // The helper leaves the list before Unadvise is called, so an
                                // exception from Unadvise still leaves it out of the list.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With three helpers, count is 3, so this exits and leaves two in
                                // the list with the connection still open. With exactly one
                                // helper, count is 1 and the code falls through to the teardown.
                                if ((1 < count)) {
                                    break;
                                }
                                // The removed helper was the only one, so the connection point
                                // itself is released. The nulled fields make the next add_ of any
                                // kind run Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // When nothing matches, the loop ends after count steps with no
                            // change, so removing a handler that was never added does nothing.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same advise steps as add_OnValueChanged, but stores the handler in the
        /// target-value delegate field of a new helper.
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                // Each helper gets its own cookie even when it shares the connection point with
                // helpers of other kinds.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose target-value delegate equals the handler. This is the
        /// same search as remove_OnValueChanged applied to a different field.
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnTargetValueChangedDelegate != null) 
                                        && helper.m_OnTargetValueChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Break only when other helpers remain. With one helper of any
                                // kind left, removing it releases the shared connection point
                                // below.
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes the handler to the finished event through a new sink helper advised on the
        /// shared connection point.
        /// </summary>
        public void add_OnFinished(IControlItemExternalTransferStateEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                // Init has either just run or already set m_ConnectionPoint, so it is non-null at
                // this point.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on the finished delegate field only and removes at most one helper per call.
        /// </summary>
        public void remove_OnFinished(IControlItemExternalTransferStateEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnFinishedDelegate != null) 
                                        && helper.m_OnFinishedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // The count read before RemoveAt decides whether the connection
                                // outlives this removal.
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes the handler to the controllable-changed event through a new sink helper and
        /// cookie.
        /// </summary>
        public void add_OnControllableChanged(IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose controllable-changed delegate equals the handler, then
        /// tears down the connection if it was the only helper.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnControllableChangedDelegate != null) 
                                        && helper.m_OnControllableChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes the handler to the abortable-changed event through a new sink helper and
        /// cookie.
        /// </summary>
        public void add_OnAbortableChanged(IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Uses the same search and teardown rules as the other remove_ methods, keyed on the
        /// abortable-changed delegate field.
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnAbortableChangedDelegate != null) 
                                        && helper.m_OnAbortableChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes the handler to the state-allowed-changed event through a new sink helper and
        /// cookie.
        /// </summary>
        public void add_OnStateAllowedChanged(IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose state-allowed-changed delegate equals the handler.
        /// </summary>
        public void remove_OnStateAllowedChanged(IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnStateAllowedChangedDelegate != null) 
                                        && helper.m_OnStateAllowedChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes the handler to the state-disallowed-changed event through a new sink helper
        /// and cookie.
        /// </summary>
        public void add_OnStateDisallowedChanged(IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose state-disallowed-changed delegate equals the handler.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnStateDisallowedChangedDelegate != null) 
                                        && helper.m_OnStateDisallowedChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes the handler to the error event through a new sink helper and cookie.
        /// </summary>
        public void add_OnError(IControlItemExternalTransferStateEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose error delegate equals the handler. Teardown follows the
        /// same count rule as the other remove_ methods.
        /// </summary>
        public void remove_OnError(IControlItemExternalTransferStateEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m_OnErrorDelegate != null) 
                                        && helper.m_OnErrorDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The doubled underscore comes from the event name _OnSynchronizedChanged and matches the
        /// delegate field m__OnSynchronizedChangedDelegate.
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_ConnectionPoint == null)) {
                    Init();
                }
                IControlItemExternalTransferStateEvents_SinkHelper eventSinkHelper = new IControlItemExternalTransferStateEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first helper whose m__OnSynchronizedChangedDelegate equals the handler.
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try {
                if ((m_aEventSinkHelpers != null)) {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            IControlItemExternalTransferStateEvents_SinkHelper helper = ((IControlItemExternalTransferStateEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((helper.m__OnSynchronizedChangedDelegate != null) 
                                        && helper.m__OnSynchronizedChangedDelegate.Equals(handler))) {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((1 < count)) {
                                    break;
                                }
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The constructor makes no COM call, so a container lacking this event interface is only
        /// found out by the first add_ call.
        /// </summary>
        public IControlItemExternalTransferStateEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException at construction if the object does not
            // implement IConnectionPointContainer.
            m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // lock(this) takes the same monitor as the Monitor.Enter(this) calls in the add_ and
            // remove_ methods. Dispose therefore cannot interleave with a subscription change.
            lock (this)
            {
                // If nothing was ever added, or the last handler was already removed, there is
                // nothing to unadvise, and a repeated Dispose skips this block.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises helpers in list order using their stored cookies. If one Unadvise
                    // throws, the rest stay advised and both fields keep their values.
                    foreach (IControlItemExternalTransferStateEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and on every call, whether or not a connection was open.
            System.GC.SuppressFinalize(this);
        }
    }
}

#pragma warning restore 1591
