namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    using System.Collections;

    internal sealed partial class IControlItemStringStateEvents_EventProvider : IControlItemStringStateEvents_Event, IDisposable
    {
        // Connection point container.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // Collection of all sink helpers.
        private ArrayList m_aEventSinkHelpers;
        // Connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        // Finds the connection point container for the specified RCW, searches for the connection 
        // point of the interface the events are generated on and creates and initializes the array 
        // list of sink helpers.
        private void Init()
        {
            // Filled by FindConnectionPoint; only ever held until it is copied into
            // m_ConnectionPoint below.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;

            // Get the GUId of the interface the events are being generated on.
            Guid IID_Event = new Guid(new byte[] { 150, 98, 49, 53, 134, 151, 19, 68, 147, 124, 73, 182, 136, 207, 191, 38 });

            // Find the connection point container.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out cp);
            // Cast the IConnectionPoint returned by FindConnectionPoint to an IConnectionPoint.
            m_ConnectionPoint = cp;

            // Create the array list of sink helpers.
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Each subscription gets its own sink helper and its own Advise cookie, so N handlers mean
        /// N separate server connections, not one shared sink.
        /// </summary>
        public void add_OnStateChanged(IControlItemStringStateEvents_OnStateChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Monitor.Enter runs before the try, so Exit in the finally only runs once the lock is
            // actually held.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemStringStateEvents_SinkHelper sinkHelper = new IControlItemStringStateEvents_SinkHelper();

                // Overwritten by Advise; if Advise throws, nothing is added to the list and no
                // cookie is kept.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnStateChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only the first helper whose delegate equals the handler; a handler added twice
        /// needs two removes to stop both callbacks.
        /// </summary>
        public void remove_OnStateChanged(IControlItemStringStateEvents_OnStateChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Removing a handler that was never added, or removing after everything was released,
            // does nothing and throws nothing.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The loop breaks right after RemoveAt, so the stale count taken before
                    // removal is never used to index past the end.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Every helper in the list has this concrete type, because only the add_
                        // methods of this class insert into it.
                        IControlItemStringStateEvents_SinkHelper sinkHelper = (IControlItemStringStateEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Helpers registered for other events leave this delegate null and are
                        // skipped, so one list serves all four event kinds.
                        if (sinkHelper.m_OnStateChangedDelegate != null && (sinkHelper.m_OnStateChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // nNbHelpers is the count before removal, so 1 means the list is
                                // now empty; the next add finds a null connection point and calls
                                // Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list along with the connection point keeps both in
                                // the same state; removes are ignored until the next add rebuilds
                                // them.
                                m_aEventSinkHelpers = null;
                            }

                            // Stop after the first match so a single remove never detaches more
                            // than one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnStateChanged; only the delegate field set on the helper differs.
        /// </summary>
        public void add_OnControllableChanged(IControlItemStringStateEvents_OnControllableChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock covers Init, so two threads subscribing at once cannot each look up a
            // connection point.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemStringStateEvents_SinkHelper sinkHelper = new IControlItemStringStateEvents_SinkHelper();

                // Overwritten by Advise; the cookie is what Unadvise needs later to detach this
                // helper.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnControllableChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search-and-release pattern as remove_OnStateChanged, matching on the
        /// controllable-changed delegate.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemStringStateEvents_OnControllableChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // A null list means nothing is subscribed, so the call does nothing.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // Safe to use the count taken before RemoveAt because the loop breaks right
                    // after the removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class's add_ methods fill the list.
                        IControlItemStringStateEvents_SinkHelper sinkHelper = (IControlItemStringStateEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Only helpers created for this event have this delegate set; all others
                        // are skipped.
                        if (sinkHelper.m_OnControllableChangedDelegate != null && (sinkHelper.m_OnControllableChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscription gone: the connection point is released and
                                // nulled so the next add looks it up again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are always nulled together.
                                m_aEventSinkHelpers = null;
                            }

                            // Only one matching subscription is removed per call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnStateChanged, storing the allowed-states delegate.
        /// </summary>
        public void add_OnAllowedStatesChanged(IControlItemStringStateEvents_OnAllowedStatesChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemStringStateEvents_SinkHelper sinkHelper = new IControlItemStringStateEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnAllowedStatesChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnStateChanged, matching on the allowed-states delegate.
        /// </summary>
        public void remove_OnAllowedStatesChanged(IControlItemStringStateEvents_OnAllowedStatesChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemStringStateEvents_SinkHelper sinkHelper = (IControlItemStringStateEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnAllowedStatesChangedDelegate != null && (sinkHelper.m_OnAllowedStatesChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Count before removal was 1, so no subscribers remain and the
                                // connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnStateChanged, storing the available-states delegate.
        /// </summary>
        public void add_OnAvailableStatesChanged(IControlItemStringStateEvents_OnAvailableStatesChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemStringStateEvents_SinkHelper sinkHelper = new IControlItemStringStateEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnAvailableStatesChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnStateChanged, matching on the available-states delegate.
        /// </summary>
        public void remove_OnAvailableStatesChanged(IControlItemStringStateEvents_OnAvailableStatesChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemStringStateEvents_SinkHelper sinkHelper = (IControlItemStringStateEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnAvailableStatesChangedDelegate != null && (sinkHelper.m_OnAvailableStatesChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Count before removal was 1, so no subscribers remain and the
                                // connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The explicit interface events route through the public add_/remove_ methods, so both
        /// ways of subscribing share one lock and one list.
        /// </summary>
        event IControlItemStringStateEvents_OnStateChangedEventHandler IControlItemStringStateEvents_Event.OnStateChanged
        {
            add { add_OnStateChanged(value); }
            remove { remove_OnStateChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnControllableChanged and remove_OnControllableChanged.
        /// </summary>
        event IControlItemStringStateEvents_OnControllableChangedEventHandler IControlItemStringStateEvents_Event.OnControllableChanged
        {
            add { add_OnControllableChanged(value); }
            remove { remove_OnControllableChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnAllowedStatesChanged and remove_OnAllowedStatesChanged.
        /// </summary>
        event IControlItemStringStateEvents_OnAllowedStatesChangedEventHandler IControlItemStringStateEvents_Event.OnAllowedStatesChanged
        {
            add { add_OnAllowedStatesChanged(value); }
            remove { remove_OnAllowedStatesChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnAvailableStatesChanged and remove_OnAvailableStatesChanged.
        /// </summary>
        event IControlItemStringStateEvents_OnAvailableStatesChangedEventHandler IControlItemStringStateEvents_Event.OnAvailableStatesChanged
        {
            add { add_OnAvailableStatesChanged(value); }
            remove { remove_OnAvailableStatesChanged(value); }
        }

        /// <summary>
        /// Lookup is lazy: the constructor only casts, and the connection point is not queried
        /// until the first add.
        /// </summary>
        public IControlItemStringStateEvents_EventProvider(Object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IControlItemStringStateEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

    }

    /// <summary>
    /// This sink is the object the server calls back through Advise; each instance forwards to at
    /// most one non-null delegate, the one its add_ method set.
    /// </summary>
    [TypeLibType(((short)(TypeLibTypeFlags.FHidden)))]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IControlItemIntegerEvents_SinkHelper : IControlItemIntegerEvents
    {
        /// <summary>
        /// Only one of these delegate fields is set on any given helper; the rest stay null.
        /// </summary>
        public IControlItemIntegerEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public IControlItemIntegerEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public IControlItemIntegerEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public IControlItemIntegerEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public IControlItemIntegerEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler m_OnLogicalLimitsChangedDelegate;

        public IControlItemIntegerEvents_OnErrorEventHandler m_OnErrorDelegate;

        public IControlItemIntegerEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Cookie returned by Advise; Unadvise uses it to detach this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// A callback for an event this helper was not made for is dropped, because its delegate is
        /// null.
        /// </summary>
        public void OnFinished()
        {
            if (m_OnFinishedDelegate != null)
                m_OnFinishedDelegate();
        }

        /// <summary>
        /// Null check lets a helper created for another event ignore this callback.
        /// </summary>
        public void OnControllableChanged(bool Controllable)
        {
            if (m_OnControllableChangedDelegate != null)
                m_OnControllableChangedDelegate(Controllable);
        }

        /// <summary>
        /// Null check lets a helper created for another event ignore this callback.
        /// </summary>
        public void OnAbortableChanged(bool Abortable)
        {
            if (m_OnAbortableChangedDelegate != null)
                m_OnAbortableChangedDelegate(Abortable);
        }

        /// <summary>
        /// Null check lets a helper created for another event ignore this callback.
        /// </summary>
        public void OnValueChanged(int Value)
        {
            if (m_OnValueChangedDelegate != null)
                m_OnValueChangedDelegate(Value);
        }

        /// <summary>
        /// Null check lets a helper created for another event ignore this callback.
        /// </summary>
        public void OnTargetValueChanged(int pValue)
        {
            if (m_OnTargetValueChangedDelegate != null)
                m_OnTargetValueChangedDelegate(pValue);
        }

        /// <summary>
        /// Passes both ints on unchanged, in the order the server sends them.
        /// </summary>
        public void OnLogicalLimitsChanged(int Minimum, int Maximum)
        {
            if (m_OnLogicalLimitsChangedDelegate != null)
                m_OnLogicalLimitsChangedDelegate(Minimum, Maximum);
        }

        /// <summary>
        /// Null check lets a helper created for another event ignore this callback.
        /// </summary>
        public void OnError(int Error)
        {
            if (m_OnErrorDelegate != null)
                m_OnErrorDelegate(Error);
        }

        /// <summary>
        /// Null check lets a helper created for another event ignore this callback.
        /// </summary>
        public void _OnSynchronizedChanged(bool Synchronized)
        {
            if (m__OnSynchronizedChangedDelegate != null)
                m__OnSynchronizedChangedDelegate(Synchronized);
        }

        /// <summary>
        /// Internal constructor, so only code in this assembly creates sinks; the provider sets the
        /// cookie and one delegate right after.
        /// </summary>
        internal IControlItemIntegerEvents_SinkHelper()
        {
            // Every field starts cleared, so callbacks do nothing until the provider assigns a
            // delegate.
            m_dwCookie = 0;
            m_OnFinishedDelegate = null;
            m_OnControllableChangedDelegate = null;
            m_OnAbortableChangedDelegate = null;
            m_OnValueChangedDelegate = null;
            m_OnTargetValueChangedDelegate = null;
            m_OnLogicalLimitsChangedDelegate = null;
            m_OnErrorDelegate = null;
            m__OnSynchronizedChangedDelegate = null;
        }
    }

    internal sealed partial class IControlItemIntegerEvents_EventProvider : IControlItemIntegerEvents_Event, IDisposable
    {
        // Connection point container.
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        // Collection of all sink helpers.
        private ArrayList m_aEventSinkHelpers;
        // Connection point.
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


        // Finds the connection point container for the specified RCW, searches for the connection 
        // point of the interface the events are generated on and creates and initializes the array 
        // list of sink helpers.
        private void Init()
        {
            // Filled by FindConnectionPoint and copied into m_ConnectionPoint.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint cp = null;

            // Get the GUId of the interface the events are being generated on.
            System.Guid IID_Event = new System.Guid(new byte[] { 227, 108, 235, 121, 195, 248, 17, 71, 175, 254, 219, 225, 63, 157, 162, 222 });

            // Find the connection point container.
            m_ConnectionPointContainer.FindConnectionPoint(ref IID_Event, out cp);
            // Cast the IConnectionPoint returned by FindConnectionPoint to an IConnectionPoint.
            m_ConnectionPoint = cp;

            // Create the array list of sink helpers.
            m_aEventSinkHelpers = new ArrayList();
        }


        /// <summary>
        /// Each handler gets its own sink helper and cookie, the same scheme as the string-state
        /// provider.
        /// </summary>
        public void add_OnFinished(IControlItemIntegerEvents_OnFinishedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Monitor.Enter runs before the try, so Exit only runs once the lock is held.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Advise the connection point of the new sink helper.
                int m_cookie_ = 0;
                // If Advise throws, the helper is never added, so the list only holds helpers that
                // were advised.
                m_ConnectionPoint.Advise(sinkHelper, out m_cookie_);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = m_cookie_;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnFinishedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose finished delegate equals the handler; duplicate
        /// subscriptions need duplicate removes.
        /// </summary>
        public void remove_OnFinished(IControlItemIntegerEvents_OnFinishedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when nothing is subscribed or everything has been released.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The loop breaks after RemoveAt, so the count taken before removal never
                    // overruns the list.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class's add_ methods fill the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Helpers registered for the other seven events leave this delegate null
                        // and are skipped.
                        if (sinkHelper.m_OnFinishedDelegate != null && (sinkHelper.m_OnFinishedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Count before removal was 1, so the list is now empty; the next
                                // add calls Init again.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are always nulled together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription per call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the controllable-changed delegate.
        /// </summary>
        public void add_OnControllableChanged(IControlItemIntegerEvents_OnControllableChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnControllableChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the controllable-changed delegate.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemIntegerEvents_OnControllableChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnControllableChangedDelegate != null && (sinkHelper.m_OnControllableChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the abortable-changed delegate.
        /// </summary>
        public void add_OnAbortableChanged(IControlItemIntegerEvents_OnAbortableChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnAbortableChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the abortable-changed delegate.
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemIntegerEvents_OnAbortableChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnAbortableChangedDelegate != null && (sinkHelper.m_OnAbortableChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the value-changed delegate.
        /// </summary>
        public void add_OnValueChanged(IControlItemIntegerEvents_OnValueChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnValueChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the value-changed delegate.
        /// </summary>
        public void remove_OnValueChanged(IControlItemIntegerEvents_OnValueChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnValueChangedDelegate != null && (sinkHelper.m_OnValueChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the target-value delegate.
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemIntegerEvents_OnTargetValueChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnTargetValueChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the target-value delegate.
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemIntegerEvents_OnTargetValueChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnTargetValueChangedDelegate != null && (sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the logical-limits delegate.
        /// </summary>
        public void add_OnLogicalLimitsChanged(IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnLogicalLimitsChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the logical-limits delegate.
        /// </summary>
        public void remove_OnLogicalLimitsChanged(IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnLogicalLimitsChangedDelegate != null && (sinkHelper.m_OnLogicalLimitsChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the error delegate.
        /// </summary>
        public void add_OnError(IControlItemIntegerEvents_OnErrorEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m_OnErrorDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the error delegate.
        /// </summary>
        public void remove_OnError(IControlItemIntegerEvents_OnErrorEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m_OnErrorDelegate != null && (sinkHelper.m_OnErrorDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as add_OnFinished, storing the synchronized-changed delegate; the double
        /// underscore matches the interface member name.
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemIntegerEvents__OnSynchronizedChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // The lock guards lazy Init as well as the list.
            try
            {
                // Find the connection point if not already found.
                if (m_ConnectionPoint == null)
                    Init();


                // Instantiate a new sink helper object.
                IControlItemIntegerEvents_SinkHelper sinkHelper = new IControlItemIntegerEvents_SinkHelper();

                // Overwritten by Advise before use.
                int nCookie = 0;

                // Advise the connection point of the new sink helper.
                m_ConnectionPoint.Advise(sinkHelper, out nCookie);
                // Store the returned cookie.
                sinkHelper.m_dwCookie = nCookie;

                // Add the delegate as a private in the helper.
                sinkHelper.m__OnSynchronizedChangedDelegate = handler;

                // Add the sink helper to the collection.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same pattern as remove_OnFinished, matching on the synchronized-changed delegate.
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemIntegerEvents__OnSynchronizedChangedEventHandler handler)
        {
            // Lock the sink helpers collection.
            System.Threading.Monitor.Enter(this);
            // Does nothing when no helpers exist.
            try
            {
                // Check if there are sink helpers available.
                if (m_aEventSinkHelpers != null)
                {
                    // Find the sink helper and its index in the sink helpers collection.
                    int nNbHelpers = m_aEventSinkHelpers.Count;
                    // The count taken before removal is safe because the loop breaks after one
                    // removal.
                    for (int nIndex = 0; nIndex < nNbHelpers; ++nIndex)
                    {
                        // Cast holds because only this class fills the list.
                        IControlItemIntegerEvents_SinkHelper sinkHelper = (IControlItemIntegerEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Null check skips helpers registered for other events.
                        if (sinkHelper.m__OnSynchronizedChangedDelegate != null && (sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler) == true))
                        {
                            // Remove the helper from the list.
                            m_aEventSinkHelpers.RemoveAt(nIndex);

                            // Unadvise the helper from the connection point.
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // Check if this is the last sink helper. is so release the connection point.
                            if (nNbHelpers == 1)
                            {
                                // Last subscriber gone, so the connection point is released.
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // List and connection point are reset together.
                                m_aEventSinkHelpers = null;
                            }

                            // Removes at most one subscription.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock the sink helpers collection.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Explicit interface events route through the public methods, so both ways of subscribing
        /// share one lock and one list.
        /// </summary>
        event IControlItemIntegerEvents_OnFinishedEventHandler IControlItemIntegerEvents_Event.OnFinished
        {
            add { add_OnFinished(value); }
            remove { remove_OnFinished(value); }
        }

        /// <summary>
        /// Routes to add_OnControllableChanged and remove_OnControllableChanged.
        /// </summary>
        event IControlItemIntegerEvents_OnControllableChangedEventHandler IControlItemIntegerEvents_Event.OnControllableChanged
        {
            add { add_OnControllableChanged(value); }
            remove { remove_OnControllableChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnAbortableChanged and remove_OnAbortableChanged.
        /// </summary>
        event IControlItemIntegerEvents_OnAbortableChangedEventHandler IControlItemIntegerEvents_Event.OnAbortableChanged
        {
            add { add_OnAbortableChanged(value); }
            remove { remove_OnAbortableChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnValueChanged and remove_OnValueChanged.
        /// </summary>
        event IControlItemIntegerEvents_OnValueChangedEventHandler IControlItemIntegerEvents_Event.OnValueChanged
        {
            add { add_OnValueChanged(value); }
            remove { remove_OnValueChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnTargetValueChanged and remove_OnTargetValueChanged.
        /// </summary>
        event IControlItemIntegerEvents_OnTargetValueChangedEventHandler IControlItemIntegerEvents_Event.OnTargetValueChanged
        {
            add { add_OnTargetValueChanged(value); }
            remove { remove_OnTargetValueChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnLogicalLimitsChanged and remove_OnLogicalLimitsChanged.
        /// </summary>
        event IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler IControlItemIntegerEvents_Event.OnLogicalLimitsChanged
        {
            add { add_OnLogicalLimitsChanged(value); }
            remove { remove_OnLogicalLimitsChanged(value); }
        }

        /// <summary>
        /// Routes to add_OnError and remove_OnError.
        /// </summary>
        event IControlItemIntegerEvents_OnErrorEventHandler IControlItemIntegerEvents_Event.OnError
        {
            add { add_OnError(value); }
            remove { remove_OnError(value); }
        }

        /// <summary>
        /// Routes to add__OnSynchronizedChanged and remove__OnSynchronizedChanged.
        /// </summary>
        event IControlItemIntegerEvents__OnSynchronizedChangedEventHandler IControlItemIntegerEvents_Event._OnSynchronizedChanged
        {
            add { add__OnSynchronizedChanged(value); }
            remove { remove__OnSynchronizedChanged(value); }
        }

        /// <summary>
        /// The constructor only casts; the connection point is looked up on the first add.
        /// </summary>
        public IControlItemIntegerEvents_EventProvider(Object container)
        {
            // The cast throws InvalidCastException if the object is not a connection point
            // container.
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IControlItemIntegerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

    }
}
