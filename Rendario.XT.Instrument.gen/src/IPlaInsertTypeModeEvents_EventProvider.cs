namespace Rendario.XT.Instrument.gen
{
    #region Imports

    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    using ComTypes = System.Runtime.InteropServices.ComTypes;

    #endregion

    /// <summary>
    /// This class supports Connection Point Protocol.The supports connection 
    /// points that can support an event interface.An object that supports 
    /// events callback through connection points (traditional COM connection 
    /// points) implements this interface to enable a client to discover which 
    /// event interfaces the connectable object supports through connections.
    /// </summary>
    /// <remarks>
    /// You can use IConnectionPoint to advise a connectable object of an 
    /// IUnknown interface implemented on the caller to receive event calls 
    /// from the connection point. You can later use IConnectionPoint to 
    /// unadvise the connectable object to release this IUnknown. Optionally, 
    /// use IConnectionPoint to enumerate the current connections to the 
    /// connection point.
    /// </remarks>
    internal sealed partial class IPlaInsertTypeModeEvents_EventProvider : IPlaInsertTypeModeEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Container handed in by the constructor. It is only queried in Init, so a provider that
        /// never gets a handler never touches the connection point.
        /// </summary>
        ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful Advise, in the order they were added. Every event kind
        /// shares this one list, and it is null until the first add and again after the last
        /// remove.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add, and null again after the last sink is removed. The add methods
        /// test this field to decide whether Init must run.
        /// </summary>
        ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This function finds the connection point for the _IPlaInsertTypeModeEvents interface.
        /// </summary>   

        private void Init()
        {
          // Init runs under the caller's lock from an add method. It replaces both the connection
          // point and the sink list, so it must only run while no sinks are registered.
          ComTypes.IConnectionPoint tmp = null;
          // The 16 bytes give the event interface's IID in the byte layout the Guid(byte[])
          // constructor expects, where the first three fields are little-endian. Reordering them
          // names a different interface.
          System.Guid guid = new System.Guid(
            new byte[]{
                          0xe6,
                          0xb1,
                          0xbc,
                          0xc9,
                          0x77,
                          0xd5,
                          0x5e,
                          0x42,
                          0xba,
                          0xc3,
                          0xdc,
                          0xcf,
                          0xf9,
                          0xc5,
                          0xd1,
                          0x43
            });
          // The container looks up the connection point by IID. A failure here surfaces as an
          // exception from the call, and that exception leaves the fields untouched.
          m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);

          m_ConnectionPoint = tmp;
          // A fresh list is made on each Init. Any helpers left over from an earlier connection
          // point would otherwise hold cookies that belong to the released object.
          m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// <para>OnValueChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnValueChanged(IPlaInsertTypeModeEvents_OnValueChangedEventHandler handler)
        {
            // The provider instance itself is the lock, so every add and remove for every event
            // kind in this class is serialised against each other.
            Monitor.Enter(this);

            try
            {
                // Connecting is lazy. The connection point is fetched only when the first handler
                // of any kind is added, or again after the last one has been removed.
                if (m_ConnectionPoint == null)
                    Init();
                // Each handler gets its own sink and its own advisory connection. Adding the same
                // handler twice therefore creates two connections, and each one needs its own
                // remove.
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                // Advise runs before the sink is stored in the list. If Advise throws, nothing is
                // added, and the list only ever holds sinks with a live cookie.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                // The cookie is what Unadvise needs later, so it has to be kept with the sink that
                // produced it.
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnValueChangedDelegate = handler;
                // The list position has no meaning. Removal searches by delegate equality, not by
                // index or cookie.
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                // Released in finally so that an exception from Init or Advise cannot leave the
                // provider locked.
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnValueChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnValueChanged(IPlaInsertTypeModeEvents_OnValueChangedEventHandler handler)
        {
            // Uses the same lock as the add methods, so a removal never interleaves with an Init
            // or an Advise.
            Monitor.Enter(this);

            try
            {
                // A null list means nothing is registered, so removing an unknown handler, or
                // removing before any add, is silently a no-op.
                if (m_aEventSinkHelpers != null)
                {
                    // The count is taken before the loop. This is safe because the loop breaks
                    // right after the single RemoveAt, so it never reads past the shortened list.
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Only sinks whose OnValueChanged slot is set can match. Sinks made for
                        // other event kinds are skipped even though they share the list. Delegate
                        // equality compares the target and the method, so an equal but separate
                        // delegate instance still matches.
                        if (eventSink.m_OnValueChangedDelegate != null && eventSink.m_OnValueChangedDelegate.Equals(handler) == true)
                        {
                            // The sink leaves the list before Unadvise is called, so the list no
                            // longer holds it even if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The count was read before the removal, so a value of 1 means the
                            // list is now empty across all event kinds. The connection point is
                            // released and both fields are reset, so the next add runs Init again.
                            if (aEventSinkHelpersCount <= 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first matching sink is removed. A handler added twice needs
                            // two removes.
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

        /// <summary>
        /// <para>OnTargetValueChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnTargetValueChanged(IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                // Advise comes before storing the sink, so a failed Advise adds nothing to the
                // list.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnTargetValueChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnTargetValueChanged(IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the
            // OnTargetValueChanged slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnTargetValueChangedDelegate != null && eventSink.m_OnTargetValueChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // A count of 1 before removal means that was the last sink of any
                            // kind, so the connection point is released and the next add
                            // reconnects.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnFinished Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnFinished(IPlaInsertTypeModeEvents_OnFinishedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnFinished Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnFinished(IPlaInsertTypeModeEvents_OnFinishedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the OnFinished
            // slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnFinishedDelegate != null && eventSink.m_OnFinishedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released and Init will run again on the next add.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnControllableChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnControllableChanged(IPlaInsertTypeModeEvents_OnControllableChangedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnControllableChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnControllableChanged(IPlaInsertTypeModeEvents_OnControllableChangedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the
            // OnControllableChanged slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnControllableChangedDelegate != null && eventSink.m_OnControllableChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released and the fields are reset for a later Init.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnAbortableChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnAbortableChanged(IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnAbortableChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnAbortableChanged(IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the
            // OnAbortableChanged slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnAbortableChangedDelegate != null && eventSink.m_OnAbortableChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnStateAllowedChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnStateAllowedChanged(IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnStateAllowedChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnStateAllowedChanged(IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the
            // OnStateAllowedChanged slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnStateAllowedChangedDelegate != null && eventSink.m_OnStateAllowedChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnStateDisallowedChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnStateDisallowedChanged(IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnStateDisallowedChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnStateDisallowedChanged(IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the
            // OnStateDisallowedChanged slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnStateDisallowedChangedDelegate != null && eventSink.m_OnStateDisallowedChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnError Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnError(IPlaInsertTypeModeEvents_OnErrorEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnError Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnError(IPlaInsertTypeModeEvents_OnErrorEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the OnError slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnErrorDelegate != null && eventSink.m_OnErrorDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>_OnSynchronizedChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add__OnSynchronizedChanged(IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler handler)
        {
            // Same lock, lazy Init and one-sink-per-handler rules as add_OnValueChanged. The
            // double underscore follows the event name _OnSynchronizedChanged.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IPlaInsertTypeModeEvents_SinkHelper eventSink = new IPlaInsertTypeModeEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>_OnSynchronizedChanged Method of _IPlaInsertTypeModeEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove__OnSynchronizedChanged(IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler handler)
        {
            // Same search-and-release rules as remove_OnValueChanged, keyed on the
            // _OnSynchronizedChanged slot.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IPlaInsertTypeModeEvents_SinkHelper eventSink = (IPlaInsertTypeModeEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m__OnSynchronizedChangedDelegate != null && eventSink.m__OnSynchronizedChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The last sink of any kind has gone, so the connection point is
                            // released.
                            if (aEventSinkHelpersCount <= 1)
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
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para> This is a constructor for _IPlaInsertTypeModeEvents_EventProvider class.</para>
        /// </summary>

        public IPlaInsertTypeModeEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException at construction if the object is not a
            // connection point container, long before any handler is added.
            m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer)container;
        }

        #region IDispose implementation
        /// <summary>
        /// <para>Dispose Method of _IPlaInsertTypeModeEvents_EventProvider class.This is used
        /// to free unmanaged resources.</para>
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IPlaInsertTypeModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
