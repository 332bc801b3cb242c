/*
 * Bridges COM connection-point events from a pole-tip control item to .NET delegates. The provider
 * wraps an object cast to IConnectionPointContainer. On the first add it looks up one connection
 * point by interface ID and creates a list of sink helpers. Each add creates a new sink helper
 * that carries one delegate, advises it to the connection point and stores the returned cookie.
 * Each remove finds the first helper holding an equal delegate for that event and unadvises it by
 * cookie; removing the last helper releases the connection point. Add, remove and Dispose all lock
 * on the provider instance because they share the connection point and the helper list.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;
    using System;
    
    /// <summary>
    /// The sink object the COM source calls into. Each event method passes its argument on to the
    /// matching delegate field when that field is set. With ClassInterfaceType.None, COM sees only
    /// the implemented events interface, and FHidden marks the type as hidden in the type library.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IControlItemPoleTipEvents_SinkHelper : Rendario.XT.Instrument.gen.IControlItemPoleTipEvents
    {
        /// <summary>
        /// The provider's add methods set exactly one of these nine delegate fields on each helper
        /// and leave the rest null. The source can call every interface method on the helper, but
        /// only the method whose field is set does anything.
        /// </summary>
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// This field is set only by add__OnSynchronizedChanged and matched only by
        /// remove__OnSynchronizedChanged.
        /// </summary>
        public Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this helper. The provider passes it back
        /// to Unadvise to detach exactly this helper, so it must not change after add stores it. It
        /// stays zero until then.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The null check skips the call in two cases: the helper was registered for a different
        /// event, or a callback arrives between Advise and the delegate assignment in add.
        /// </summary>
        public void OnValueChanged(Rendario.XT.Instrument.gen.enPoleTip State)
        {
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(State);
            }
            return;
        }
        
        /// <summary>
        /// Same forwarding pattern as OnValueChanged, for the target value. The enPoleTip argument
        /// reaches the delegate unchanged.
        /// </summary>
        public void OnTargetValueChanged(Rendario.XT.Instrument.gen.enPoleTip State)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(State);
            }
            return;
        }
        
        /// <summary>
        /// Parameterless notification. It is forwarded only by a helper created through
        /// add_OnFinished.
        /// </summary>
        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                this.m_OnFinishedDelegate();
            }
            return;
        }
        
        /// <summary>
        /// The bool is passed through as received. Only a helper created by
        /// add_OnControllableChanged forwards it.
        /// </summary>
        public void OnControllableChanged(bool Value)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(Value);
            }
            return;
        }
        
        /// <summary>
        /// Forwards the abortable flag unchanged. Helpers registered for any other event ignore the
        /// call.
        /// </summary>
        public void OnAbortableChanged(bool Value)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
            return;
        }
        
        /// <summary>
        /// Forwards the enPoleTip state reported as newly allowed. Only a helper created by
        /// add_OnStateAllowedChanged has this delegate.
        /// </summary>
        public void OnStateAllowedChanged(Rendario.XT.Instrument.gen.enPoleTip State)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(State);
            }
            return;
        }
        
        /// <summary>
        /// Same as OnStateAllowedChanged but for the disallowed notification. It uses its own
        /// delegate field, so the two events never cross.
        /// </summary>
        public void OnStateDisallowedChanged(Rendario.XT.Instrument.gen.enPoleTip State)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
            return;
        }
        
        /// <summary>
        /// The integer error code is passed on as is. Nothing here maps or checks it.
        /// </summary>
        public void OnError(int Error)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(Error);
            }
            return;
        }
        
        /// <summary>
        /// Forwards the int value unchanged to the delegate set by add__OnSynchronizedChanged.
        /// </summary>
        public void _OnSynchronizedChanged(int Value)
        {
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
            return;
        }
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add methods, creates
        /// helpers. Each helper starts with every delegate null and a zero cookie until Advise
        /// returns one.
        /// </summary>
        internal IControlItemPoleTipEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnStateAllowedChangedDelegate = null;
            this.m_OnStateDisallowedChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
            return;
        }
    }
    
    /// <summary>
    /// Implements the .NET event interface on top of one COM connection point. The three fields
    /// below are read and written only under a Monitor lock on this instance, except the container,
    /// which the constructor sets.
    /// </summary>
    internal sealed class IControlItemPoleTipEvents_EventProvider : Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's lifetime. Init can therefore
        /// look up the connection point again after it has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// The currently advised helpers, in the order they were added. It is null before the first
        /// add. Init creates it together with m_ConnectionPoint, and the last remove or Dispose
        /// clears both.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and again after the connection is released. The add methods
        /// test it to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the outgoing events interface, named by the 16-byte
        /// interface ID below, and starts an empty helper list. Only add methods call it, while
        /// they hold the lock.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid iid = new System.Guid(new byte[] {
                    111,
                    120,
                    185,
                    17,
                    194,
                    215,
                    85,
                    77,
                    133,
                    127,
                    210,
                    111,
                    34,
                    33,
                    217,
                    207});
            // On a repeat Init after a full release, the result replaces the null reference and a
            // new empty list is created, so helpers from before the release are not carried over.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
            return;
        }
        
        /// <summary>
        /// Subscribes a handler by advising a new helper. The handler is not checked for null.
        /// Adding the same handler twice creates two helpers with two cookies, and each needs its
        /// own remove.
        /// </summary>
        public void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler handler)
        {
            // Locking on this instance keeps concurrent add, remove and Dispose calls from seeing
            // a half-built list or a connection point that has already been released.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Connects lazily, on the first subscription or on the next one after the last
                // handler was removed.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper joins the list. If it throws, the helper is never
                // recorded and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is assigned after Advise, so any callback arriving in between finds
                // it null and the helper skips it.
                sinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Detaches the first helper whose OnValueChanged delegate equals the handler. A handler
        /// that was never added, or a call before any add, changes nothing.
        /// </summary>
        public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before the first add and after the last helper was removed or
                // Dispose ran, so there is nothing to detach.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // count is read before any removal. The loop breaks right after RemoveAt, so
                    // the shifted indices after the removal are never visited.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only helpers registered for this event have a non-null
                            // OnValueChanged delegate. Equals compares delegates by target and
                            // method, so a separate delegate instance wrapping the same method on
                            // the same object also matches.
                            if (((sinkHelper.m_OnValueChangedDelegate != null) && (sinkHelper.m_OnValueChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie saved from Advise, so only this helper
                                // stops receiving calls.
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal. With 3 helpers, removing one
                                // leaves 2 and the connection stays open. With 1 helper, count is
                                // 1, the list is now empty, and the connection point is released.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Removing the last helper releases the connection point's runtime
                                // callable wrapper and clears both fields, so the next add runs
                                // Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same steps as add_OnValueChanged, but only the target-value delegate is filled. This
        /// subscription gets its own helper and cookie.
        /// </summary>
        public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers whose target-value delegate equals the handler. The same delegate
        /// subscribed to OnValueChanged is left attached.
        /// </summary>
        public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnTargetValueChangedDelegate != null) && (sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // With a count of 2 before removal, one helper remains and the
                                // connection point stays in use.
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a new helper that forwards only OnFinished. Subscribing one handler twice makes
        /// it run twice per notification.
        /// </summary>
        public void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one OnFinished helper per call, the earliest one added whose delegate
        /// equals the handler.
        /// </summary>
        public void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnFinishedDelegate != null) && (sinkHelper.m_OnFinishedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the sole entry,
                                // whichever event it served.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Each controllable subscription is its own COM advise, so the source keeps one connection
        /// for each handler added here.
        /// </summary>
        public void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The search checks only the controllable delegate field. Helpers for other events are
        /// walked past without any change.
        /// </summary>
        public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnControllableChangedDelegate != null) && (sinkHelper.m_OnControllableChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Helpers for other events count too: with one controllable helper
                                // and one error helper, count is 2 and the connection is kept.
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Follows the same order as the other adds: Init if needed, Advise, store the cookie, set
        /// the delegate, then append to the list.
        /// </summary>
        public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes one abortable handler. The helper found is unadvised with its own cookie,
        /// which leaves other helpers attached.
        /// </summary>
        public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnAbortableChangedDelegate != null) && (sinkHelper.m_OnAbortableChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Subscribes to the allowed-state notification with a new helper, independent of any
        /// OnStateDisallowedChanged subscription.
        /// </summary>
        public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only the allowed-state delegate is compared, so a handler also subscribed to the
        /// disallowed event stays there.
        /// </summary>
        public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnStateAllowedChangedDelegate != null) && (sinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Fills only the disallowed-state delegate of the new helper. The other eight stay null,
        /// so this helper ignores every other callback.
        /// </summary>
        public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Looks for the first helper whose disallowed-state delegate equals the handler. If none
        /// matches, the loop ends at count and nothing is changed.
        /// </summary>
        public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnStateDisallowedChangedDelegate != null) && (sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Advises a helper that forwards the integer error code. As in the other adds, an
        /// exception from Init or Advise propagates after the lock is released.
        /// </summary>
        public void add_OnError(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removing the last error handler also releases the connection, even though no other event
        /// is involved.
        /// </summary>
        public void remove_OnError(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnErrorDelegate != null) && (sinkHelper.m_OnErrorDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The same add pattern for the underscore-prefixed event. The helper stores the handler in
        /// its m__OnSynchronizedChangedDelegate field.
        /// </summary>
        public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches on m__OnSynchronizedChangedDelegate only. The structure and release rule are the
        /// same as in remove_OnValueChanged.
        /// </summary>
        public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m__OnSynchronizedChangedDelegate != null) && (sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only stores the container, and no COM call happens until the first add. A non-null
        /// object that does not implement IConnectionPointContainer throws InvalidCastException
        /// here. Null is accepted here and fails later, when Init calls FindConnectionPoint on it.
        /// </summary>
        public IControlItemPoleTipEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
            return;
        }
        
        /// <summary>
        /// Unadvises every remaining sink, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Takes the same lock as add and remove, so no subscription can change the list while
            // it is being unadvised.
            System.Threading.Monitor.Enter(this);
            try
            {
                // Skipped when nothing was ever added or the last handler was already removed. A
                // second Dispose therefore unadvises nothing.
                if ((this.m_ConnectionPoint != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    // Walks the list without removing entries, so the indices stay valid and each
                    // helper's cookie is unadvised once.
                    for (int index = 0; index < count; index = (index + 1))
                    {
                        Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // The container reference is kept, so a later add would run Init and connect
                    // again.
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
