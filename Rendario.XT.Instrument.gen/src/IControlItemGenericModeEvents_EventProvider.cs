/*
 * Connects .NET event handlers to a COM object's outgoing event interface through the
 * connection-point protocol from System.Runtime.InteropServices.ComTypes. The constructor only
 * stores the container, and the first add call looks up the connection point through Init. Each of
 * the nine events has an add method that wraps one handler in its own sink helper and advises it,
 * and a remove method that finds the helper, unadvises it and drops it from the shared list. When
 * the last helper goes, the connection point is released and both fields return to null, so a
 * later add starts again from Init. All add and remove methods lock on the instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    
    
    internal sealed partial class IControlItemGenericModeEvents_EventProvider : IControlItemGenericModeEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Set once by the constructor and never cleared here; Init reads it each time it has to
        /// look up the connection point again, so it must stay valid for the life of this object.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds one sink helper per registered handler, in registration order, across all nine
        /// events together. It is null before the first add and again after the last remove, and a
        /// fresh empty list replaces it on every Init.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means "not connected". Each add method tests this field, not the list, to decide
        /// whether Init must run. Each remove method uses it for Unadvise and releases it with
        /// Marshal.ReleaseComObject when the list empties.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface and starts an empty helper list.
        /// It is called only from the add methods, under the lock, when m_ConnectionPoint is null,
        /// so it never overwrites a live connection or list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            // This interface ID tells FindConnectionPoint which outgoing interface of the
            // container to connect to. Changing these bytes would connect the sinks to a different
            // event interface.
            Guid riid = new Guid(new byte[] {98, 235, 98, 162, 237, 49, 161, 75, 167, 193, 127, 191, 153, 114, 105, 127});
            // The connection point comes back through the out parameter and is kept in pCP until
            // the field is set.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pCP);
            this.m_ConnectionPoint = pCP;
            // Because the list is recreated here, helpers from an earlier connection can't carry
            // over into a new one.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        /// <summary>
        /// Registers a handler for OnValueChanged. The steps are: lazily connect, wrap the handler
        /// in a new sink helper, advise that helper on the connection point, store the returned
        /// cookie on it, and add it to the shared list. Adding the same handler twice creates two
        /// helpers with two cookies, so the COM source then calls that handler twice per event.
        /// </summary>
        public void add_OnValueChanged(IControlItemGenericModeEvents_OnValueChangedEventHandler handler)
        {
            // Takes the lock on this instance, which the remove methods also use. The lazy Init,
            // the Advise call and the list update therefore happen as one step with respect to
            // other add and remove calls.
            Monitor.Enter(this);
            try
            {
                // A null connection point means either that nothing was ever added or that the
                // last remove released the connection. In both cases Init has to run before
                // Advise.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each handler gets its own helper. The COM side therefore sees one sink and one
                // cookie per handler, and removing one handler disconnects only its own sink.
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                // Advise connects the helper to the COM source and returns the cookie that
                // Unadvise needs later to disconnect exactly this helper.
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                // Only this one delegate field is set, so the remove methods for the other events
                // skip this helper when they check their own field for null.
                wrapperobj.m_OnValueChangedDelegate = handler;
                // The helper is listed only after Advise has returned, so if Advise throws,
                // nothing is recorded for this handler.
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unregisters one OnValueChanged handler. The method walks the shared list for the first
        /// helper whose OnValueChanged delegate equals the handler, then unadvises it and removes
        /// it. If no helper matches, or the list is null, nothing happens.
        /// </summary>
        public void remove_OnValueChanged(IControlItemGenericModeEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last remove, so removing a handler
                // in those states is a no-op.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // The count is read once before the loop. This is safe because the loop stops
                    // with break immediately after the only RemoveAt.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers registered for the other eight events leave this field null,
                            // so they are skipped here and can't be matched by this event's
                            // remove.
                            if (((sink.m_OnValueChangedDelegate == null) 
                                        == false))
                            {
                                // Delegate.Equals compares target and method, so a new delegate
                                // built from the same method on the same object matches the one
                                // that was added.
                                if (sink.m_OnValueChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise with this helper's own cookie disconnects only this
                                    // sink; the other helpers stay connected under their own
                                    // cookies.
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    // The count is the size before RemoveAt. For example, with 3
                                    // helpers removing one leaves 2 and the connection stays open,
                                    // but with 1 helper removing it leaves 0. In that case the
                                    // connection point is released and both fields are nulled, so
                                    // the next add reruns Init.
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // Stops after the first match. If a handler was added twice,
                                    // one remove disconnects only the earlier helper, and a second
                                    // remove is needed for the other.
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it sets only the OnTargetValueChanged delegate
        /// on the new helper.
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemGenericModeEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Matches only helpers whose OnTargetValueChanged delegate is set, and releases the
        /// connection when the last helper of any event is removed.
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemGenericModeEvents_OnTargetValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnTargetValueChangedDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnTargetValueChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it stores the handler only in the helper's
        /// OnFinished field.
        /// </summary>
        public void add_OnFinished(IControlItemGenericModeEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnFinishedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnFinished delegate equals the handler, then unadvises it
        /// and removes it.
        /// </summary>
        public void remove_OnFinished(IControlItemGenericModeEvents_OnFinishedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnFinishedDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnFinishedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    // The count is the list size before removal, summed over all
                                    // events, so the connection stays open while helpers for other
                                    // events remain.
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it stores the handler only in the helper's
        /// OnControllableChanged field.
        /// </summary>
        public void add_OnControllableChanged(IControlItemGenericModeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnControllableChanged delegate equals the handler; the
        /// whole method is a no-op when nothing matches.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemGenericModeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnControllableChangedDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnControllableChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it stores the handler only in the helper's
        /// OnAbortableChanged field.
        /// </summary>
        public void add_OnAbortableChanged(IControlItemGenericModeEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnAbortableChanged delegate equals the handler, then
        /// unadvises it and removes it.
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemGenericModeEvents_OnAbortableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnAbortableChangedDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnAbortableChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it stores the handler only in the helper's
        /// OnStateAllowedChanged field.
        /// </summary>
        public void add_OnStateAllowedChanged(IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnStateAllowedChanged delegate equals the handler, then
        /// unadvises it and removes it.
        /// </summary>
        public void remove_OnStateAllowedChanged(IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnStateAllowedChangedDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnStateAllowedChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it stores the handler only in the helper's
        /// OnStateDisallowedChanged field.
        /// </summary>
        public void add_OnStateDisallowedChanged(IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnStateDisallowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnStateDisallowedChanged delegate equals the handler, then
        /// unadvises it and removes it.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnStateDisallowedChangedDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnStateDisallowedChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged, but it stores the handler only in the helper's
        /// OnError field.
        /// </summary>
        public void add_OnError(IControlItemGenericModeEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose OnError delegate equals the handler, then unadvises it and
        /// removes it.
        /// </summary>
        public void remove_OnError(IControlItemGenericModeEvents_OnErrorEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m_OnErrorDelegate == null) 
                                        == false))
                            {
                                if (sink.m_OnErrorDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_OnValueChanged; the event and field names here carry a leading
        /// underscore and must be used as they stand.
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IControlItemGenericModeEvents_SinkHelper wrapperobj = new IControlItemGenericModeEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(wrapperobj, out dwCookie);
                wrapperobj.m_dwCookie = dwCookie;
                wrapperobj.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(wrapperobj);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Finds the first helper whose _OnSynchronizedChanged delegate equals the handler, then
        /// unadvises it and removes it.
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count))
                    {
                        do
                        {
                            IControlItemGenericModeEvents_SinkHelper sink = ((IControlItemGenericModeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sink.m__OnSynchronizedChangedDelegate == null) 
                                        == false))
                            {
                                if (sink.m__OnSynchronizedChangedDelegate.Equals(handler))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(sink.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Only casts and stores the container; nothing is connected until the first add. If the
        /// object does not support IConnectionPointContainer, the cast throws InvalidCastException.
        /// </summary>
        public IControlItemGenericModeEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Calls ReleaseSinks and then tells the runtime not to run a finalizer for this instance.
        /// </summary>
        public void Dispose()
        {
            this.ReleaseSinks();
            System.GC.SuppressFinalize(this);
        }
    }
}
