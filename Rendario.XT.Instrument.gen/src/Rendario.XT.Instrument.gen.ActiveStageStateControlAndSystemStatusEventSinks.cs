/*
 * Connects two COM event interfaces of an instrument object to .NET delegates. One interface
 * covers stage state control and the other covers per-node system status. Each add_ method takes a
 * lock on its provider, looks up the source's connection point on first use, and creates a fresh
 * sink helper. It registers that helper with Advise, stores the returned cookie and the one
 * handler on it, and keeps it in a list. When the source raises an event it calls the helper's
 * method, which forwards the call to that helper's handler if one is set. Each remove_ method ends
 * the first matching subscription and releases the connection point once the last helper is gone;
 * Dispose ends all remaining subscriptions at once.
 */
using System;
using System.Runtime.InteropServices;
using gen = Rendario.XT.Instrument.gen;

namespace Rendario.XT.Instrument.gen
{
    #region SystemStage

    /// <summary>
    /// FHidden keeps this class out of type-library browsing. ClassInterfaceType.None gives COM no
    /// class interface, so the source reaches this sink only through the events interface it
    /// implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IActiveStageStateControlEvents_SinkHelper : gen.IActiveStageStateControlEvents
    {
        /// <summary>
        /// There is one handler slot for each event of the interface. The provider fills one slot
        /// on each helper it creates, so every helper forwards a single kind of event, and its
        /// other methods find a null slot and return.
        /// </summary>
        public gen.IActiveStageStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public gen.IActiveStageStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        public gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        public gen.IActiveStageStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Holds the cookie that Advise returned when this helper was registered. The provider
        /// passes it back to Unadvise to end this helper's subscription. It stays 0 until
        /// registration.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source. The field is read once into a local, so the null test and the
        /// call use the same delegate even if the field is reassigned in between. With no handler
        /// set, the event is dropped without error.
        /// </summary>
        public void OnValueChanged(enActiveStageState value)
        {
            gen.IActiveStageStateControlEvents_OnValueChangedEventHandler staticDelegate = m_OnValueChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Follows the same forwarding pattern for the target state. On a helper created for any
        /// other event, this slot is null and the call returns at once.
        /// </summary>
        public void OnTargetValueChanged(enActiveStageState value)
        {
            gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler staticDelegate = m_OnTargetValueChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Parameterless event that forwards only the notification itself to the handler stored by
        /// add_OnFinished.
        /// </summary>
        public void OnFinished()
        {
            gen.IActiveStageStateControlEvents_OnFinishedEventHandler staticDelegate = m_OnFinishedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate();
                return;
            }
        }

        /// <summary>
        /// Forwards the flag unchanged to the handler stored by add_OnControllableChanged.
        /// </summary>
        public void OnControllableChanged(Boolean value)
        {
            gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler staticDelegate = m_OnControllableChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Forwards the flag unchanged to the handler stored by add_OnAbortableChanged.
        /// </summary>
        public void OnAbortableChanged(Boolean value)
        {
            gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler staticDelegate = m_OnAbortableChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Forwards the state value to the handler stored by add_OnStateAllowedChanged.
        /// </summary>
        public void OnStateAllowedChanged(enActiveStageState value)
        {
            gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler staticDelegate = m_OnStateAllowedChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Forwards the state value to the handler stored by add_OnStateDisallowedChanged.
        /// </summary>
        public void OnStateDisallowedChanged(enActiveStageState value)
        {
            gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler staticDelegate = m_OnStateDisallowedChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Passes the Int32 through as is; nothing here interprets or checks it.
        /// </summary>
        public void OnError(Int32 value)
        {
            gen.IActiveStageStateControlEvents_OnErrorEventHandler staticDelegate = m_OnErrorDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// The leading underscore is part of the interface member name. The provider's matching add
        /// and remove methods carry a double underscore as a result.
        /// </summary>
        public void _OnSynchronizedChanged(Int32 value)
        {
            gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler staticDelegate = m__OnSynchronizedChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Internal, so only this assembly creates helpers. Each helper starts with every slot
        /// empty and cookie 0, and the provider sets the cookie and one handler right after Advise
        /// returns.
        /// </summary>
        internal IActiveStageStateControlEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = (null);
            m_OnTargetValueChangedDelegate = (null);
            m_OnFinishedDelegate = (null);
            m_OnControllableChangedDelegate = (null);
            m_OnAbortableChangedDelegate = (null);
            m_OnStateAllowedChangedDelegate = (null);
            m_OnStateDisallowedChangedDelegate = (null);
            m_OnErrorDelegate = (null);
            m__OnSynchronizedChangedDelegate = (null);
        }
    }

    /// <summary>
    /// Implements the .NET-side event interface by turning each handler subscription into its own
    /// COM connection on the source. Its state is the container given to the constructor, the
    /// connection point found lazily, and the list of live helpers. Init creates the list together
    /// with the connection point, and both are dropped together.
    /// </summary>
    internal sealed class IActiveStageStateControlEvents_EventProvider : gen.IActiveStageStateControlEvents_Event, IDisposable
    {
        /// <summary>
        /// Holds the source object as a connection point container. It is cast once in the
        /// constructor and kept for every later Init, including one after the connection point has
        /// been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Lists the helpers currently advised on the connection point, each holding its cookie and
        /// one handler. It is null before the first add and after the last remove or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null connection point means no subscription exists. The add_ methods use that as the
        /// signal to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the events interface by its interface ID and starts an
        /// empty helper list. It is called only from add_ methods while the lock is held, and only
        /// when no connection point is set.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = (null);
            // Builds the interface ID of the events interface from its 16 raw bytes. It must match
            // an interface the source exposes as a connection point, or the lookup fails.
            Guid tmp = new Guid(new byte[] { 223, 106, 143, 189, 12, 243, 123, 67, 140, 208, 176, 224, 166, 32, 128, 116 });
            // If the lookup throws, the exception leaves through the calling add_ method's finally
            // block before either field is assigned, so a later add tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out RetVal);
            m_ConnectionPoint = RetVal;
            // Creates a new list each time, because removing the last helper or calling Dispose
            // sets the field to null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes one handler. Every call makes a new helper and a separate Advise, even for a
        /// handler already added. Adding the same delegate twice therefore makes the source call it
        /// twice per event, and it takes two removes to end both.
        /// </summary>
        public void add_OnValueChanged(gen.IActiveStageStateControlEvents_OnValueChangedEventHandler handler)
        {
            // Locking on the provider instance serializes all add, remove and Dispose calls on it,
            // so the lazy Init and the list updates cannot interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Handles the first subscription, or the first one after the connection point was
                // released; either way the connection point must be found again.
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                // The source takes the helper as its sink and returns the cookie. If Advise
                // throws, the helper is never stored and the handler is not subscribed.
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // Only this slot is filled, so this helper forwards value changes and nothing
                // else.
                tmp_SinkHelper.m_OnValueChangedDelegate = handler;
                // Keeps the helper in the list so remove can find it by its handler and Dispose
                // can reach its cookie.
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                // Runs even when Init or Advise throws, so the lock is never left held.
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Ends the subscription of one handler. Matching uses Delegate.Equals, which compares
        /// target and method, so a separately created delegate for the same method and object also
        /// matches. An unknown handler, or a call before any add, changes nothing.
        /// </summary>
        public void remove_OnValueChanged(gen.IActiveStageStateControlEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the connection point has been
                // released, and then there is nothing to remove.
                if (null != m_aEventSinkHelpers)
                {
                    // The count is taken before any removal. The loop breaks right after a
                    // RemoveAt, so this count never indexes past the shortened list, and the test
                    // below relies on its old value.
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers created for other events have this slot null and are skipped, so
                        // a handler can only match a helper made by add_OnValueChanged.
                        if (null != tmp_SinkHelper.m_OnValueChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnValueChangedDelegate).Equals(handler))
                        {
                            // The helper leaves the list before Unadvise runs, so it is gone from
                            // the list even if Unadvise throws.
                            m_aEventSinkHelpers.RemoveAt(i);

                            // The cookie from this helper's own Advise call tells the source which
                            // connection to end; the other helpers stay connected.
                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            // nEventSinkCount still holds the count from before RemoveAt, so a
                            // value of 1 means the list is now empty. With three helpers, removing
                            // one keeps the connection point. With one helper, removing it
                            // releases the connection point and nulls both fields, so the next add
                            // runs Init again.
                            if (nEventSinkCount <= 1)
                            {
                                // Drops the runtime callable wrapper's reference to the connection
                                // point now, instead of leaving it to garbage collection.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Stops after the first match, so at most one subscription ends per
                            // call even when the same handler was added several times.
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
        /// <summary>
        /// Uses the same lock, lazy Init and Advise steps as add_OnValueChanged. The helper created
        /// here forwards only target value changes.
        /// </summary>
        public void add_OnTargetValueChanged(gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // Filling the target slot is what lets remove_OnTargetValueChanged, and no other
                // remove method, find this helper.
                tmp_SinkHelper.m_OnTargetValueChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose target slot equals the handler, using the count from
        /// before removal to decide whether to release the connection point.
        /// </summary>
        public void remove_OnTargetValueChanged(gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null test comes first, so Equals runs only on helpers that hold a
                        // target handler.
                        if (null != tmp_SinkHelper.m_OnTargetValueChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnTargetValueChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Subscribes a parameterless handler, adding one more helper and one more Advise on each
        /// call.
        /// </summary>
        public void add_OnFinished(gen.IActiveStageStateControlEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // Filling only this slot makes the helper forward OnFinished and ignore every
                // other event.
                tmp_SinkHelper.m_OnFinishedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Ends one OnFinished subscription. If that helper was the last in the list, the
        /// connection point is released as well.
        /// </summary>
        public void remove_OnFinished(gen.IActiveStageStateControlEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // The null test keeps the comparison to helpers created by add_OnFinished.
                        if (null != tmp_SinkHelper.m_OnFinishedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnFinishedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            // A count of 1 from before removal means no helper is left, so the
                            // connection point and the list are cleared.
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Adds a controllable-flag handler through its own helper and cookie, following the same
        /// lock, lazy Init and Advise steps.
        /// </summary>
        public void add_OnControllableChanged(gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // This helper forwards only controllable-flag changes.
                tmp_SinkHelper.m_OnControllableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Finds and ends one controllable-flag subscription. If the list held only that helper,
        /// the connection point is released too.
        /// </summary>
        public void remove_OnControllableChanged(gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m_OnControllableChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnControllableChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Adds an abortable-flag handler. The connection point is looked up only if none is
        /// currently held.
        /// </summary>
        public void add_OnAbortableChanged(gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // This helper forwards only abortable-flag changes.
                tmp_SinkHelper.m_OnAbortableChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Ends the first abortable-flag subscription whose handler equals the one given; without a
        /// match nothing changes.
        /// </summary>
        public void remove_OnAbortableChanged(gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m_OnAbortableChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnAbortableChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Subscribes a handler for allowed-state changes with a helper and cookie of its own.
        /// </summary>
        public void add_OnStateAllowedChanged(gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // This helper forwards only allowed-state changes.
                tmp_SinkHelper.m_OnStateAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removing the handler here does not touch helpers for disallowed-state changes, since
        /// their allowed slot is null.
        /// </summary>
        public void remove_OnStateAllowedChanged(gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m_OnStateAllowedChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnStateAllowedChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Subscribes a handler for disallowed-state changes with a helper and cookie of its own.
        /// </summary>
        public void add_OnStateDisallowedChanged(gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // This helper forwards only disallowed-state changes.
                tmp_SinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Ends one disallowed-state subscription, then releases the connection point if no helper
        /// is left.
        /// </summary>
        public void remove_OnStateDisallowedChanged(gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m_OnStateDisallowedChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnStateDisallowedChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Subscribes an error handler. Each call opens a separate COM connection through Advise.
        /// </summary>
        public void add_OnError(gen.IActiveStageStateControlEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // This helper forwards only error notifications.
                tmp_SinkHelper.m_OnErrorDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Ends the first error subscription that matches the handler. A handler added twice needs
        /// a second call.
        /// </summary>
        public void remove_OnError(gen.IActiveStageStateControlEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m_OnErrorDelegate && ((System.Delegate)tmp_SinkHelper.m_OnErrorDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// The double underscore comes from the leading underscore in the event's own name. The
        /// steps are the same as for every other add_ method.
        /// </summary>
        public void add__OnSynchronizedChanged(gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = new gen.IActiveStageStateControlEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                // This helper forwards only synchronized-change notifications.
                tmp_SinkHelper.m__OnSynchronizedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Ends the first synchronized-change subscription matching the handler, and releases the
        /// connection point when that helper was the last.
        /// </summary>
        public void remove__OnSynchronizedChanged(gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper = (gen.IActiveStageStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m__OnSynchronizedChangedDelegate && ((System.Delegate)tmp_SinkHelper.m__OnSynchronizedChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Only stores the source, cast to IConnectionPointContainer. The cast throws
        /// InvalidCastException if the object does not support that interface, and no connection is
        /// made until the first add.
        /// </summary>
        public IActiveStageStateControlEvents_EventProvider(Object source)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
        }
        /// <summary>
        /// Ends every subscription still live, releases the connection point and suppresses
        /// finalization. A later add looks up the connection point again.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // With no connection point there are no live helpers, so the body is skipped and a
                // second Dispose is harmless.
                if (null != m_ConnectionPoint)
                {
                    // Unadvises each remaining helper by its cookie. Each helper keeps its
                    // handler, but the source no longer calls it.
                    foreach (gen.IActiveStageStateControlEvents_SinkHelper tmp_SinkHelper in m_aEventSinkHelpers)
                    {
                        m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                    }
                    // Released only after every cookie is unadvised, since Unadvise needs the
                    // connection point.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }

    #endregion

    #region SystemStatus

    /// <summary>
    /// Sink for the system status events interface. It has the same COM visibility attributes and
    /// forwarding scheme as the stage state sink, but only two event slots.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ISystemStatusEvents_SinkHelper : gen.ISystemStatusEvents
    {
        /// <summary>
        /// Handler slot for per-node status changes; the provider fills either this slot or the
        /// reason slot on each helper.
        /// </summary>
        public gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler m_OnNodeStatusChangedDelegate;

        public gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler m_OnNodeReasonChangedDelegate;

        /// <summary>
        /// Holds the cookie from Advise, which the provider hands back to Unadvise when this
        /// subscription ends.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards both arguments in the order received; the node value is passed through without
        /// any check.
        /// </summary>
        public void OnNodeStatusChanged(Int32 node, ModuleStatus status)
        {
            gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler staticDelegate = m_OnNodeStatusChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(node, status);
                return;
            }
        }

        /// <summary>
        /// Passes its single Int32 to the handler as is, and does nothing when no reason handler is
        /// set.
        /// </summary>
        public void OnNodeReasonChanged(Int32 value)
        {
            gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler staticDelegate = m_OnNodeReasonChangedDelegate;
            if (staticDelegate != null)
            {
                staticDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Starts with both slots empty and cookie 0 until the provider registers it.
        /// </summary>
        internal ISystemStatusEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnNodeStatusChangedDelegate = (null);
            m_OnNodeReasonChangedDelegate = (null);
        }
    }

    /// <summary>
    /// Provider for the system status events, working like the stage state provider. It looks up
    /// the connection point lazily, creates one helper and one COM connection per added handler,
    /// and releases the connection point when the last helper is removed.
    /// </summary>
    internal sealed class ISystemStatusEvents_EventProvider : gen.ISystemStatusEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Lists the live helpers; it is null whenever no connection point is held.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null connection point tells the add_ methods to run Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Does the same lookup as the stage state provider, but with the system status interface
        /// ID, and starts a fresh list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint RetVal = (null);
            // Holds the 16 raw bytes of that interface ID, which must match a connection point the
            // source exposes.
            Guid tmp = new Guid(new byte[] { 105, 93, 22, 37, 128, 95, 134, 75, 138, 98, 42, 57, 218, 150, 36, 241 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out RetVal);
            m_ConnectionPoint = RetVal;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Each call adds an independent subscription, even for a handler already present.
        /// </summary>
        public void add_OnNodeStatusChanged(gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.ISystemStatusEvents_SinkHelper tmp_SinkHelper = new gen.ISystemStatusEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                // Registers the helper with the source and receives its cookie. If this throws,
                // nothing is added to the list.
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_OnNodeStatusChangedDelegate = handler;
                // The list entry is what remove and Dispose later use to find the cookie.
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose node status handler equals the given delegate. No match
        /// and no list are both no-ops.
        /// </summary>
        public void remove_OnNodeStatusChanged(gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.ISystemStatusEvents_SinkHelper tmp_SinkHelper = (gen.ISystemStatusEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (null != tmp_SinkHelper.m_OnNodeStatusChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnNodeStatusChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            // Compares against the count from before RemoveAt, so 1 means the last
                            // helper just left. With two status helpers, removing one keeps the
                            // connection; removing the other then releases it.
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Subscribes a reason handler through its own helper and cookie, under the same lock.
        /// </summary>
        public void add_OnNodeReasonChanged(gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null == m_ConnectionPoint)
                {
                    Init();
                }
                gen.ISystemStatusEvents_SinkHelper tmp_SinkHelper = new gen.ISystemStatusEvents_SinkHelper();
                Int32 tmp_Cookie = 0;
                m_ConnectionPoint.Advise(tmp_SinkHelper, out tmp_Cookie);
                tmp_SinkHelper.m_dwCookie = tmp_Cookie;
                tmp_SinkHelper.m_OnNodeReasonChangedDelegate = handler;
                m_aEventSinkHelpers.Add(tmp_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Mirrors remove_OnNodeStatusChanged, but tests the reason slot.
        /// </summary>
        public void remove_OnNodeReasonChanged(gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_aEventSinkHelpers)
                {
                    Int32 nEventSinkCount = m_aEventSinkHelpers.Count;
                    for (Int32 i = 0; i < nEventSinkCount; i++)
                    {
                        gen.ISystemStatusEvents_SinkHelper tmp_SinkHelper = (gen.ISystemStatusEvents_SinkHelper)m_aEventSinkHelpers[i];
                        // Helpers made for node status have this slot null and are passed over.
                        if (null != tmp_SinkHelper.m_OnNodeReasonChangedDelegate && ((System.Delegate)tmp_SinkHelper.m_OnNodeReasonChangedDelegate).Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                            if (nEventSinkCount <= 1)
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
        /// <summary>
        /// Only keeps the source as a connection point container. The cast throws if the source
        /// lacks that interface, and no connection is made here.
        /// </summary>
        public ISystemStatusEvents_EventProvider(Object source)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
        }
        /// <summary>
        /// Unadvises every remaining helper, releases the connection point and clears both fields,
        /// all under the lock. With no connection point it only suppresses finalization, so a
        /// second call is harmless, and a later add connects again.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (null != m_ConnectionPoint)
                {
                    foreach (gen.ISystemStatusEvents_SinkHelper tmp_SinkHelper in m_aEventSinkHelpers)
                    {
                        // Each cookie ends exactly the connection its helper opened.
                        m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            GC.SuppressFinalize(this);
        }
    }

    #endregion

}
