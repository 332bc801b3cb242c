/*
 * Connects .NET delegates to COM outgoing event interfaces through the connection-point protocol.
 * Each event provider wraps an object cast to IConnectionPointContainer and, on its first
 * subscription, looks up one connection point by a fixed interface ID. Each add_ call builds a new
 * sink helper, advises it on that connection point, and stores the returned cookie and the handler
 * in the helper before appending it to a shared list; the matching remove_ call finds the first
 * helper holding an equal delegate, unadvises it by cookie and drops it. The connection point and
 * the list are guarded by a lock on the provider itself, and when the last helper goes, or on
 * Dispose, both are cleared so a later add starts over. Sink helpers are the objects the COM
 * source calls, and each forwards a call to its stored delegate only when one is set.
 */
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IMementoEvents_EventProvider : IMementoEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and never reassigned; Init queries it again each time the
        /// connection point has to be looked up after a teardown.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One sink helper per successful add call, in subscription order. It is null until the
        /// first add and again after the last remove or Dispose, so a null list means no sink is
        /// advised.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null before the first subscription and after teardown. The add methods test this field,
        /// not the list, to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface named by the 16-byte ID below and
        /// starts a new, empty helper list. It runs only from add methods, with the lock held and
        /// the connection point null, so it replaces any earlier list rather than extending it.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpIID;
            // System.Guid(byte[]) requires exactly 16 bytes and throws ArgumentException
            // otherwise; the resulting ID is passed to the container as the outgoing interface to
            // find.
            tmpIID = new System.Guid(new byte[] {
        180,
        132,
        91,
        124,
        246,
        101,
        70,
        77,
        191,
        21,
        92,
        77,
        59,
        211,
        100,
        127});
            // If the container has no connection point for this ID, the call throws before either
            // field is assigned. The provider then stays unsubscribed, and the add call that
            // triggered Init passes the exception on after its finally block releases the lock.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out pConnectionPoint);
            // Storing a non-null connection point is what marks the provider as initialized for
            // later add calls.
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes one handler by giving it a sink of its own. Adding the same handler twice
        /// advises two sinks, so the COM source calls it twice per event, and it takes two remove
        /// calls to detach both.
        /// </summary>
        public void add_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler handler)
        {
            try
            {
                // The same monitor on this instance guards every add, remove and Dispose. The lazy
                // Init, the Advise and the list append therefore happen as one step relative to
                // other callers.
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                // A sink is created before Advise. If Advise throws, this sink is never added to
                // the list, so neither remove nor Dispose will see it.
                IMementoEvents_SinkHelper tmpSinkHelper = new IMementoEvents_SinkHelper();
                int tmpCookie;
                // Advise hands the sink to the COM source and returns the cookie that identifies
                // this one connection. An exception here leaves the list unchanged.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // Unadvise accepts only this cookie, so it has to stay with the sink for remove
                // and Dispose to detach it later.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnMementoChangedDelegate = handler;
                // The append comes last, so the list holds only sinks whose Advise call succeeded.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes at most one sink: the first one in list order whose delegate for this event
        /// equals the handler. Delegate.Equals compares target and method, so a new delegate built
        /// over the same method and instance still matches. If the handler was never added, or
        /// nothing is subscribed, nothing changes.
        /// </summary>
        public void remove_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // A null list means no add has run since construction or since the last teardown,
                // so there is no sink to unadvise.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // tmpCount is the size before any removal. It bounds the scan and also decides
                    // below whether the sink being removed is the last one.
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        IMementoEvents_SinkHelper tmpSinkHelper = ((IMementoEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        // The null test skips helpers whose delegate for this event was never set,
                        // before Equals is called on them.
                        if (((tmpSinkHelper.m_OnMementoChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnMementoChangedDelegate.Equals(handler) == true)))
                        {
                            // The index is never advanced after RemoveAt, because every path that
                            // removes an entry breaks out of the loop at once.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            // After Unadvise with the stored cookie, the source stops calling this
                            // sink.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Example: with three sinks advised, tmpCount is 3, so after one is
                            // removed the other two stay advised on the same connection point.
                            // Only when tmpCount was 1, and the list is now empty, does the code
                            // below tear the connection down.
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            // Releasing the wrapper drops this provider's hold on the connection
                            // point. Init reacquires it from the container on the next add.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Clearing both fields puts the provider back in its unsubscribed
                            // state, the same state Dispose leaves it in.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        // Reached only when the current helper did not match.
                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast runs at construction, so an object that does not expose
        /// IConnectionPointContainer fails here with InvalidCastException rather than at first
        /// subscription. No connection point is looked up until an add method runs.
        /// </summary>
        public IMementoEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // The lock statement takes the same monitor as Monitor.Enter(this) in add and remove,
            // so teardown cannot interleave with a subscription in progress.
            lock (this)
            {
                // The connection point and the list are set together in Init and cleared together,
                // so a non-null connection point also means the list exists. If nothing was ever
                // added, or every handler was removed, only SuppressFinalize runs.
                if (m_ConnectionPoint != null)
                {
                    // Unadvise does not change the list, so iterating it with foreach while
                    // detaching each cookie is allowed.
                    foreach (IMementoEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // With the field null again, a later add method would call Init and subscribe
                    // anew instead of failing.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was released.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// FHidden marks the class as hidden in type library browsers, and ClassInterfaceType.None
    /// stops the runtime from generating a class interface, so COM sees only the implemented event
    /// interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IRotationDeviationOnTiltAxisEvents_SinkHelper : IRotationDeviationOnTiltAxisEvents
    {
        /// <summary>
        /// Carries the cookie returned by Advise; it is zero until the sink is advised. The class
        /// declares no delegate fields or forwarding methods.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only this assembly can create the sink.
        /// </summary>
        internal IRotationDeviationOnTiltAxisEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
        }
    }

    internal sealed partial class IRotationDeviationOnTiltAxisEvents_EventProvider : IRotationDeviationOnTiltAxisEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Cast once in the constructor and used by Init for every later lookup.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Null until Init runs and after teardown; Dispose walks it to unadvise each stored
        /// cookie.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null when unsubscribed; Dispose tests this field to decide whether there is anything to
        /// release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Follows the same steps as the lookup above but with its own 16-byte interface ID: it
        /// finds the connection point and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpIID;
            tmpIID = new System.Guid(new byte[] {
        74,
        223,
        61,
        234,
        165,
        154,
        121,
        75,
        140,
        25,
        178,
        232,
        64,
        79,
        252,
        129});
            // Throws before any field changes if the container has no connection point for this
            // ID.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Fails with InvalidCastException at once when the object does not expose
        /// IConnectionPointContainer.
        /// </summary>
        public IRotationDeviationOnTiltAxisEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unless Init has run, the connection point is null and this method only suppresses
        /// finalization. Otherwise it unadvises every stored cookie, releases the connection point
        /// and clears both fields under the provider's own lock.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IRotationDeviationOnTiltAxisEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Holds nine delegate fields, one per event of the interface. The add methods below create a
    /// sink per subscription and set only one field, so each COM callback reaches at most the one
    /// handler that subscribed through this sink.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ITemperatureStageBiasPresetControlEvents_SinkHelper : ITemperatureStageBiasPresetControlEvents
    {
        /// <summary>
        /// Each delegate field is public so the provider can assign it right after Advise returns.
        /// </summary>
        public ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        public ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// The cookie from Advise; remove and Dispose pass it to Unadvise to detach exactly this
        /// sink.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The COM source calls every advised sink for every event. A sink created for another
        /// event has a null field here, so the call returns without doing anything.
        /// </summary>
        public void OnValueChanged(enTemperatureStageBiasPreset value)
        {
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(value);
            }
        }

        /// <summary>
        /// Forwards the new target value unchanged.
        /// </summary>
        public void OnTargetValueChanged(enTemperatureStageBiasPreset value)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(value);
            }
        }

        /// <summary>
        /// Takes no arguments; the delegate is invoked only when this sink was created by
        /// add_OnFinished.
        /// </summary>
        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                this.m_OnFinishedDelegate();
            }
        }

        /// <summary>
        /// The bool is passed through unchanged.
        /// </summary>
        public void OnControllableChanged(bool flag)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(flag);
            }
        }

        /// <summary>
        /// Same forwarding pattern: the flag goes to the handler only if one is stored.
        /// </summary>
        public void OnAbortableChanged(bool flag)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(flag);
            }
        }

        /// <summary>
        /// The enum value goes straight to the handler with no validation or mapping.
        /// </summary>
        public void OnStateAllowedChanged(enTemperatureStageBiasPreset allowedStates)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(allowedStates);
            }
        }

        /// <summary>
        /// Uses the same enum type as the method above and forwards its argument the same way.
        /// </summary>
        public void OnStateDisallowedChanged(enTemperatureStageBiasPreset allowedStates)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(allowedStates);
            }
        }

        /// <summary>
        /// The int code is forwarded as is; no exception is raised or mapped here.
        /// </summary>
        public void OnError(int code)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(code);
            }
        }

        /// <summary>
        /// The int flag is forwarded without converting it to bool.
        /// </summary>
        public void _OnSynchronizedChanged(int flag)
        {
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(flag);
            }
        }

        /// <summary>
        /// Starts with cookie zero and every delegate null; the add method that creates the sink
        /// fills in the cookie and exactly one delegate.
        /// </summary>
        internal ITemperatureStageBiasPresetControlEvents_SinkHelper()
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
        }
    }

    internal sealed partial class ITemperatureStageBiasPresetControlEvents_EventProvider : ITemperatureStageBiasPresetControlEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Cast in the constructor and queried by Init whenever the connection point is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// One list shared by all nine event kinds, so its count mixes sinks of different events.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// A single connection point serves all nine events; each sink advised on it receives every
        /// callback the source sends.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the ID below and replaces the helper list with an empty
        /// one; it is reached only from add methods while the lock is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;
            System.Guid tmpIID;
            tmpIID = new System.Guid(new byte[] {
        105,
        74,
        187,
        141,
        80,
        19,
        69,
        74,
        143,
        118,
        79,
        213,
        161,
        17,
        10,
        221});
            // A failed lookup throws before either field is assigned, so the provider remains
            // unsubscribed.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Example: subscribing handler A here and handler B through add_OnError advises two
        /// separate sinks with their own cookies. The source then delivers each event to both
        /// sinks, and each sink forwards only the event whose delegate it holds.
        /// </summary>
        public void add_OnValueChanged(ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                // If Advise throws, the new sink is dropped and the list is unchanged.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Example: sinks sA (OnValueChanged, A) and sB (OnFinished, B) give a count of 2.
        /// remove_OnFinished(B) skips sA, whose OnFinished field is null, and removes sB; since 2
        /// &gt; 1 the connection stays. A later remove_OnValueChanged(A) sees count 1 and tears the
        /// connection down.
        /// </summary>
        public void remove_OnValueChanged(ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is taken before RemoveAt and covers sinks of all events, not just
                    // this one.
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        // Matching is by delegate equality on this one field; a sink subscribed
                        // for another event cannot be removed here.
                        if (((tmpSinkHelper.m_OnValueChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnValueChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Teardown depends on the total number of sinks, so removing the last
                            // OnValueChanged handler keeps the connection while sinks for other
                            // events remain.
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            // Reached only when this was the only sink left; after this the next
                            // add of any event runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each call advises a new sink, even when other sinks for the same event already exist.
        /// </summary>
        public void add_OnTargetValueChanged(ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this field is set; the sink ignores the other eight events.
                tmpSinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching sink in subscription order and leaves any later duplicates
        /// advised.
        /// </summary>
        public void remove_OnTargetValueChanged(ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnTargetValueChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnTargetValueChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount greater than 1 means other sinks were present before this
                            // removal, so the connection point is kept for them.
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same steps as the other add methods; the sink stores a parameterless handler.
        /// </summary>
        public void add_OnFinished(ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The handler is stored after Advise returns, so it is set only when the cookie
                // was obtained.
                tmpSinkHelper.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// An unknown handler makes the loop run to the end without changing the list or the
        /// connection.
        /// </summary>
        public void remove_OnFinished(ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnFinishedDelegate != null) 
                                    && (tmpSinkHelper.m_OnFinishedDelegate.Equals(handler) == true)))
                        {
                            // Removal comes before Unadvise; the loop then breaks, so the index
                            // shift from RemoveAt never matters.
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds one advised sink for this event; the list grows by one entry.
        /// </summary>
        public void add_OnControllableChanged(ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The assignment binds this sink to this event alone.
                tmpSinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Does nothing when the list is null, for example after Dispose or after the last sink was
        /// removed.
        /// </summary>
        public void remove_OnControllableChanged(ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnControllableChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnControllableChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With one sink left before removal, the code falls through to release
                            // the connection point and clear both fields.
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Like the other add methods, runs Init first when no connection point is held.
        /// </summary>
        public void add_OnAbortableChanged(ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the abortable handler is stored on this sink.
                tmpSinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Compares only the abortable field, so equal handlers stored for other events are not
        /// touched.
        /// </summary>
        public void remove_OnAbortableChanged(ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnAbortableChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnAbortableChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            // Release happens only after this last sink has been unadvised.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Calls to this method and to the other add methods are serialized by the same lock.
        /// </summary>
        public void add_OnStateAllowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // The stored handler receives the enum value exactly as the source sends it.
                tmpSinkHelper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Finds and detaches the first sink whose allowed-states handler equals the argument.
        /// </summary>
        public void remove_OnStateAllowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            // Clearing the connection point is what makes the next add call Init
                            // again.
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Each call advises a separate sink, even when the handler is already subscribed.
        /// </summary>
        public void add_OnStateDisallowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this delegate field is set on the new sink.
                tmpSinkHelper.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as the other remove methods but matches on the disallowed-states
        /// field.
        /// </summary>
        public void remove_OnStateDisallowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                    && (tmpSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Nulling the list as well makes Dispose and later removes see an
                            // unsubscribed provider.
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The handler receives the raw int code through the sink's OnError method.
        /// </summary>
        public void add_OnError(ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Stored after Advise, so a failed Advise leaves no sink holding this handler.
                tmpSinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// A handler that was added twice needs two calls here to detach both sinks.
        /// </summary>
        public void remove_OnError(ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m_OnErrorDelegate != null) 
                                    && (tmpSinkHelper.m_OnErrorDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The test uses the pre-removal count, so a count of 1 means the list
                            // is now empty.
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The double underscore follows the event name, which itself begins with an underscore.
        /// </summary>
        public void add__OnSynchronizedChanged(ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }

                ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = new ITemperatureStageBiasPresetControlEvents_SinkHelper();
                int tmpCookie;
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only the synchronized-changed field is set; the other events reaching this sink
                // are ignored.
                tmpSinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches on the synchronized-changed field only and detaches at most one sink.
        /// </summary>
        public void remove__OnSynchronizedChanged(ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((this.m_aEventSinkHelpers != null))
                {
                    System.Int32 tmpCount = this.m_aEventSinkHelpers.Count;
                    System.Int32 tmpIndex = 0;
                    for (
                    ; (tmpIndex < tmpCount); 
                    )
                    {
                        ITemperatureStageBiasPresetControlEvents_SinkHelper tmpSinkHelper = ((ITemperatureStageBiasPresetControlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmpIndex]));
                        if (((tmpSinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                    && (tmpSinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler) == true)))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(tmpIndex);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((tmpCount > 1))
                            {
                                break;
                            }

                            // Releases the connection point once no sink of any event remains.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }

                        tmpIndex = (tmpIndex + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Casts at construction, so a container without IConnectionPointContainer fails here; the
        /// lookup itself waits for the first add.
        /// </summary>
        public ITemperatureStageBiasPresetControlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// A single pass over the shared list unadvises the sinks of all nine events at once.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each cookie is detached individually; the list itself is not changed while
                    // it is iterated.
                    foreach (ITemperatureStageBiasPresetControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called even when no connection point was held.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Hidden from type library browsers, and exposed to COM only through the event interface it
    /// implements, since no class interface is generated.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IManipulatorEvents_SinkHelper : IManipulatorEvents
    {
        /// <summary>
        /// Three delegate fields, one per event; a sink is meant to carry one handler and forward
        /// only that event.
        /// </summary>
        public IManipulatorEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate;

        public IManipulatorEvents_OnProcessingStateChangedEventHandler m_OnProcessingStateChangedDelegate;

        public IManipulatorEvents_OnFunctionalityStateChangedEventHandler m_OnFunctionalityStateChangedDelegate;

        /// <summary>
        /// Zero until a provider stores the cookie returned by Advise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The coordinate-system enum is forwarded unchanged; a sink with no handler here ignores
        /// the call.
        /// </summary>
        public void OnPositionChanged(enManipulatorCoordinateSystem coordinateSystem)
        {
            if ((this.m_OnPositionChangedDelegate != null))
            {
                this.m_OnPositionChangedDelegate(coordinateSystem);
            }
        }

        /// <summary>
        /// Forwards the processing state only when this sink holds a handler for it.
        /// </summary>
        public void OnProcessingStateChanged(enManipulatorProcessingState processingState)
        {
            if ((this.m_OnProcessingStateChangedDelegate != null))
            {
                this.m_OnProcessingStateChangedDelegate(processingState);
            }
        }

        /// <summary>
        /// Forwards the functionality state the same way; a null delegate makes the call do
        /// nothing.
        /// </summary>
        public void OnFunctionalityStateChanged(enManipulatorFunctionalityState state)
        {
            if ((this.m_OnFunctionalityStateChangedDelegate != null))
            {
                this.m_OnFunctionalityStateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Internal, so only this assembly can create the sink; it starts with cookie zero and all
        /// three delegates null.
        /// </summary>
        internal IManipulatorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnPositionChangedDelegate = null;
            this.m_OnProcessingStateChangedDelegate = null;
            this.m_OnFunctionalityStateChangedDelegate = null;
        }
    }
}
