/*
 * Bridges COM connection-point events from instrument objects to .NET delegates for three event
 * interfaces: the holder selector, the GIS heater state control and the fluorescence microscope
 * navigation. Each EventProvider wraps an object that implements IConnectionPointContainer. On the
 * first handler added, it looks up the connection point for its events interface. It then advises
 * one new SinkHelper per added delegate and keeps the helpers, with their cookies, in a list. The
 * COM source calls methods on each SinkHelper, which forwards the call to whichever delegate field
 * that helper holds. Removing the last handler or calling Dispose unadvises the sinks and releases
 * the connection point, and a later add looks it up again.
 */
using System;
using System.Runtime.InteropServices;


namespace Rendario.XT.Instrument.gen
{
    
    #region Event stuff
    
    /// <summary>
    /// Exposes OnHolderChanged as a .NET event over the holder selector's COM connection point. The
    /// constructor only takes the container; Init runs lazily under the lock on the first add and
    /// resolves the connection point. Add and remove both lock on this instance, so concurrent
    /// subscribers on one provider are serialized. The connection point and the helper list are
    /// either both null (before the first add, after the last remove, after Dispose) or both set.
    /// </summary>
    internal sealed class IStemSampleHolderSelectorEvents_EventProvider : IStemSampleHolderSelectorEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set once by the constructor and kept for the provider's whole lifetime. Init queries it
        /// again each time the connection point has been released, so add works again after the
        /// last remove or after Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One entry per added handler, in add order; each entry holds its own delegate and the
        /// cookie from Advise. It is null until Init runs and null again after release, which is
        /// what makes remove a no-op in those states.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected; the add accessor tests this field, not the list, to decide
        /// whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Each add advises a separate sink. Subscribing the same delegate twice therefore creates
        /// two COM connections, the handler runs twice per event, and each remove takes away just
        /// one of them.
        /// </summary>
        public event IStemSampleHolderSelectorEvents_OnHolderChangedEventHandler OnHolderChanged
        {
            add
            {
                lock (this)
                {
                    // This is the first handler since construction, since the last remove or since
                    // Dispose: resolve the connection point and create a fresh list before
                    // advising.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IStemSampleHolderSelectorEvents_SinkHelper eventSinkHelper = new IStemSampleHolderSelectorEvents_SinkHelper();
                    int cookie = 0;
                    // Advise hands the new sink to the COM source and returns the cookie that
                    // Unadvise needs later. If Advise throws, the helper is never added to the
                    // list and the exception leaves the accessor with the lock released.
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnHolderChangedDelegate = value;
                    // The list entry is what lets remove find this helper by its delegate and lets
                    // Dispose unadvise it by its cookie.
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Null before the first add and after release, so removing a handler that was
                    // never added, or removing after Dispose, does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count is the size of the whole list, taken before any removal. The loop
                        // breaks right after its only RemoveAt, so the stale bound is never used
                        // on the shortened list.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IStemSampleHolderSelectorEvents_SinkHelper eventSinkHelper = ((IStemSampleHolderSelectorEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matching uses delegate equality, so a handler built from the same
                            // target and method matches even if it is a different delegate
                            // instance. Only the first match in add order is removed.
                            if (((eventSinkHelper.m_OnHolderChangedDelegate != null) 
                                        && eventSinkHelper.m_OnHolderChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie stored at add time to detach just this
                                // one sink from the COM source.
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // count > 1 means other helpers remain after this removal, so the
                                // connection point stays open for them. Example: with two handlers
                                // added, count is 2, so removing one breaks here and the other
                                // sink stays advised.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the sole entry (count
                                // was 1). The connection point's runtime wrapper is released and
                                // both fields are cleared, so the next add runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Resolves this provider's connection point from the container and starts an empty helper
        /// list. Callers hold the lock and call it only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // These sixteen bytes form the interface ID that FindConnectionPoint uses to select
            // the holder selector's events connection point.
            System.Guid tmpIID = new System.Guid(new byte[] {
                        229,
                        133,
                        230,
                        57,
                        124,
                        147,
                        59,
                        72,
                        133,
                        141,
                        54,
                        53,
                        83,
                        255,
                        64,
                        255});
            // The result goes to a local first. If the lookup throws, neither field is touched,
            // the provider stays disconnected and the next add tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            // Starts an empty list for the sinks that will be advised on this connection point.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when pContainer does not implement
        /// IConnectionPointContainer, so a wrong object fails here rather than at the first add.
        /// Nothing is advised until a handler is added.
        /// </summary>
        public IStemSampleHolderSelectorEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // m_ConnectionPoint is null when no handler was ever added, after the last handler
                // was removed, or after an earlier Dispose, so a repeated Dispose makes no COM
                // calls.
                if (m_ConnectionPoint != null)
                {
                    foreach (IStemSampleHolderSelectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // Clearing both fields returns the provider to its initial state. The
                    // container is still held, so a later add calls Init and reconnects.
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    /// Receives calls from the COM source for the GIS heater state control events interface and
    /// forwards each call to its delegate field. FHidden hides the type in type library browsers,
    /// and ClassInterfaceType.None exposes only the implemented events interface to COM, with no
    /// class interface. The provider sets just one delegate field per helper, so on any given
    /// helper the other eight methods find a null delegate and return without doing anything.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed class IGISHeaterStateControlEvents_SinkHelper : IGISHeaterStateControlEvents
    {
        /// <summary>
        /// The delegate fields are public so the provider can set one after Advise and read it when
        /// matching a remove.
        /// </summary>
        public IGISHeaterStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IGISHeaterStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IGISHeaterStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IGISHeaterStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IGISHeaterStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IGISHeaterStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IGISHeaterStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IGISHeaterStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IGISHeaterStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink; the provider's remove and
        /// Dispose pass it to Unadvise to detach exactly this helper. It stays 0 until the provider
        /// stores it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The null check makes this call a no-op on helpers that were created for another event.
        /// </summary>
        public void OnValueChanged(enGISHeaterState value)
        {
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// Same forwarding as OnValueChanged, but for the target value; the enGISHeaterState
        /// arrives and is passed on unchanged.
        /// </summary>
        public void OnTargetValueChanged(enGISHeaterState value)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The only method here without arguments, so its delegate is invoked with none.
        /// </summary>
        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                this.m_OnFinishedDelegate();
            }
        }
        
        /// <summary>
        /// Forwards the boolean unchanged; a helper created for a different event ignores it.
        /// </summary>
        public void OnControllableChanged(bool value)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// Same pass-through as OnControllableChanged, through its own delegate field.
        /// </summary>
        public void OnAbortableChanged(bool value)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// Allowed and disallowed changes have separate methods and separate delegates, so a
        /// handler added to one never sees the other.
        /// </summary>
        public void OnStateAllowedChanged(enGISHeaterState value)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(value);
            }
        }
        
        public void OnStateDisallowedChanged(enGISHeaterState value)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// The int error value is forwarded as is; this layer does not interpret it.
        /// </summary>
        public void OnError(int value)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(value);
            }
        }
        
        /// <summary>
        /// The leading underscore belongs to the interface method's name and to its delegate field;
        /// the int value is passed through unchanged.
        /// </summary>
        public void _OnSynchronizedChanged(int value)
        {
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Every delegate starts null and
        /// the cookie 0 until a provider advises the helper and fills in one delegate and the
        /// cookie.
        /// </summary>
        internal IGISHeaterStateControlEvents_SinkHelper()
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
    
    /// <summary>
    /// Follows the same pattern as the holder selector provider, but nine events share one
    /// connection point and one helper list. Each event's add creates a helper with only that
    /// event's delegate set. Each remove scans the shared list for a helper whose field for that
    /// event equals the handler, so helpers of other events are skipped. Because the list is
    /// shared, the connection point is released only when the removed handler was the last one left
    /// across all nine events.
    /// </summary>
    internal sealed class IGISHeaterStateControlEvents_EventProvider : IGISHeaterStateControlEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Held from construction on; Init queries it for the heater events' connection point
        /// whenever the connection has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Shared by all nine events; its Count decides in every remove whether the connection
        /// point can be released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null while disconnected; every add accessor checks it and calls Init when it is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Example: if OnValueChanged and OnError each get one handler, the list holds two helpers
        /// advised on the same connection point. The COM source calls both sinks for every event,
        /// and each forwards only the event whose delegate it holds.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    // Each add costs one Advise call, so the COM source holds one sink per handler
                    // rather than one per provider.
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    // Between Advise and this assignment the helper has no delegate, so an event
                    // delivered in that window is dropped by the helper's null check.
                    eventSinkHelper.m_OnValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // count includes the helpers of all nine events, not just the
                        // OnValueChanged ones.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A helper added for another event has a null m_OnValueChangedDelegate
                            // and fails the first test, so the scan passes over it.
                            if (((eventSinkHelper.m_OnValueChangedDelegate != null) 
                                        && eventSinkHelper.m_OnValueChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // Example: one OnValueChanged handler and one OnError handler give
                                // count 2. Removing the OnValueChanged handler breaks here,
                                // leaving the OnError sink advised on an open connection point.
                                if ((count > 1))
                                {
                                    break;
                                }
                                // Example: if only the OnValueChanged handler remains, count is 1.
                                // After Unadvise the connection point is released, and a later add
                                // on any of the nine events runs Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same add and remove logic as OnValueChanged; only the helper field differs, here
        /// m_OnTargetValueChangedDelegate.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnTargetValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnTargetValueChangedDelegate != null) 
                                        && eventSinkHelper.m_OnTargetValueChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Removing a handler that was never added to OnFinished walks the whole list, finds no
        /// helper with an equal m_OnFinishedDelegate and changes nothing.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnFinishedEventHandler OnFinished
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnFinishedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnFinishedDelegate != null) 
                                        && eventSinkHelper.m_OnFinishedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// A helper created by this add has only m_OnControllableChangedDelegate set, and only this
        /// remove compares that field. It is therefore detached only through this event's remove or
        /// through Dispose.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnControllableChangedEventHandler OnControllableChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnControllableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnControllableChangedDelegate != null) 
                                        && eventSinkHelper.m_OnControllableChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// If the same handler was added twice, the first remove matches the earlier helper in the
        /// list and leaves the later one advised.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnAbortableChangedEventHandler OnAbortableChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnAbortableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnAbortableChangedDelegate != null) 
                                        && eventSinkHelper.m_OnAbortableChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, storing the handler in m_OnStateAllowedChangedDelegate.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnStateAllowedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                        && eventSinkHelper.m_OnStateAllowedChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern, storing the handler in m_OnStateDisallowedChangedDelegate, so allowed and
        /// disallowed handlers always live in separate helpers.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnStateDisallowedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                        && eventSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Same pattern for OnError; its helpers count toward the shared list like those of any
        /// other event.
        /// </summary>
        public event IGISHeaterStateControlEvents_OnErrorEventHandler OnError
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m_OnErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m_OnErrorDelegate != null) 
                                        && eventSinkHelper.m_OnErrorDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// The event name keeps the interface's leading underscore; add and remove follow the same
        /// pattern through m__OnSynchronizedChangedDelegate.
        /// </summary>
        public event IGISHeaterStateControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = new IGISHeaterStateControlEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                    eventSinkHelper.m_dwCookie = cookie;
                    eventSinkHelper.m__OnSynchronizedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(eventSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index = (index + 1))
                        {
                            IGISHeaterStateControlEvents_SinkHelper eventSinkHelper = ((IGISHeaterStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((eventSinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                        && eventSinkHelper.m__OnSynchronizedChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                if ((count > 1))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Called under the lock by whichever event's add first finds no connection point; one
        /// lookup then serves all nine events.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmpConnectionPoint = null;
            // These sixteen bytes form the interface ID passed to FindConnectionPoint to select
            // the heater state control events connection point.
            System.Guid tmpIID = new System.Guid(new byte[] {
                        209,
                        30,
                        104,
                        68,
                        237,
                        140,
                        32,
                        72,
                        191,
                        95,
                        235,
                        112,
                        243,
                        143,
                        255,
                        252});
            // If the lookup throws, both fields stay null and the calling add fails before any
            // sink is created or advised.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            this.m_ConnectionPoint = tmpConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Only stores the container; the cast fails at once for an object that does not implement
        /// IConnectionPointContainer.
        /// </summary>
        public IGISHeaterStateControlEvents_EventProvider(object pContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pContainer));
        }
        
        /// <summary>
        /// Unadvises every remaining helper, whatever event it was added for, then releases the
        /// connection point and clears both fields. The container stays, so a later add reconnects
        /// through Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Null after the last remove or an earlier Dispose, so a second Dispose skips
                // every COM call.
                if (m_ConnectionPoint != null)
                {
                    // Each helper still in the shared list is detached by its stored cookie before
                    // the connection point is released.
                    foreach (IGISHeaterStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
    /// Sink for the fluorescence microscope navigation events: the COM source calls its three
    /// methods, and each forwards to its delegate field when that field is set. The attributes hide
    /// it from type library browsers and expose only the events interface to COM.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(ClassInterfaceType.None)]
    public sealed class IFluorescenceMicroscopeNavigationEvents_SinkHelper : IFluorescenceMicroscopeNavigationEvents
    {
        /// <summary>
        /// Each delegate is set by the code that advises this helper; a null field makes the
        /// matching method a no-op.
        /// </summary>
        public IFluorescenceMicroscopeNavigationEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsPhysicalChangedEventHandler m_OnPositionLimitsPhysicalChangedDelegate;
        public IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsLogicalChangedEventHandler m_OnPositionLimitsLogicalChangedDelegate;
        /// <summary>
        /// Cookie from Advise, kept for Unadvise; it stays 0 until set.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Forwards the new FluorescenceMicroscopeNavigationState value unchanged.
        /// </summary>
        public void OnStateChanged(FluorescenceMicroscopeNavigationState value)
        {
            if ((this.m_OnStateChangedDelegate != null))
            {
                this.m_OnStateChangedDelegate(value);
            }
        }
        
        /// <summary>
        /// zMin and zMax are passed to the delegate as received and in the same order; no range
        /// check happens here.
        /// </summary>
        public void OnPositionLimitsPhysicalChanged(double zMin, double zMax)
        {
            if ((this.m_OnPositionLimitsPhysicalChangedDelegate != null))
            {
                this.m_OnPositionLimitsPhysicalChangedDelegate(zMin, zMax);
            }
        }
        
        /// <summary>
        /// Logical limits have their own method and delegate, separate from the physical ones, with
        /// the same pass-through of zMin and zMax.
        /// </summary>
        public void OnPositionLimitsLogicalChanged(double zMin, double zMax)
        {
            if ((this.m_OnPositionLimitsLogicalChangedDelegate != null))
            {
                this.m_OnPositionLimitsLogicalChangedDelegate(zMin, zMax);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates it; the cookie and all three delegates start
        /// unset until the advising code fills them in.
        /// </summary>
        internal IFluorescenceMicroscopeNavigationEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnPositionLimitsPhysicalChangedDelegate = null;
            this.m_OnPositionLimitsLogicalChangedDelegate = null;
        }
    }
    
    #endregion
}
