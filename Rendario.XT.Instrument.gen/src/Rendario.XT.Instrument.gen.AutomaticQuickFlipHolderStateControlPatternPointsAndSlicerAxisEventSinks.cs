/*
 * Connects COM connection-point events to .NET delegates for three event interfaces: a quick-flip
 * holder state control, pattern points and a slicer axis. Each event provider keeps the
 * connection-point container passed to its constructor. On the first add_ call it looks up the
 * connection point for one fixed interface ID and creates a list of sink helpers. Each add_ call
 * advises one new helper that holds a single delegate and the cookie returned by Advise, and the
 * source calls the helper's interface methods, which forward to that delegate when it is set.
 * remove_ finds a helper by delegate equality and unadvises it, releasing the connection point
 * when the list would be empty; Dispose unadvises every helper that remains.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Security.Permissions;
    using Microsoft.Win32;
    
    #region The IAutomaticQuickFlipHolderStateControlEvents_EventProvider class
    
    internal sealed partial class IAutomaticQuickFlipHolderStateControlEvents_EventProvider : IAutomaticQuickFlipHolderStateControlEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Set by the constructor and kept for the provider's whole life, so Init can look up the
        /// connection point again after it has been released by a remove_ call or by Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Advised sink helpers for every event kind of this provider, all in one list. It is null
        /// before the first add_ call and null again after the last helper is removed or Dispose
        /// runs. It is always set and cleared together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Null means no subscription is active. Every add_ method tests this field to decide
        /// whether Init must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Binds to the event source when first needed. It is called only from add_ methods, under
        /// the provider's lock, and only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPOut = null;
            // Interface ID of the outgoing event interface, built from its 16 raw bytes.
            // FindConnectionPoint uses it to choose the matching connection point in the
            // container.
            System.Guid __GuidEventInterface = new System.Guid(new byte[] {
                        101,
                        242,
                        122,
                        227,
                        16,
                        105,
                        77,
                        64,
                        168,
                        82,
                        209,
                        108,
                        104,
                        236,
                        35,
                        187});
            // A failed lookup surfaces as an exception out of the calling add_ method. Both fields
            // then keep their old values, so a later add_ simply tries again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref __GuidEventInterface, out pCPOut);
            this.m_ConnectionPoint = pCPOut;
            // A new, empty list is made each time Init runs. No advised helper is dropped by this,
            // because every path that clears the connection point also clears the list.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes one OnValueChanged handler. Each call advises a separate helper, so adding
        /// the same handler twice gives two helpers, two cookies and two callbacks for each event.
        /// </summary>
        public void add_OnValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler handler)
        {
            // Takes the monitor on this instance. The remove_ methods and Dispose take the same
            // monitor, so the list and the connection point change one caller at a time.
            System.Threading.Monitor.Enter(this);
            try
            {
                // This is true on the first subscription of any event kind, and again after the
                // list was emptied or Dispose ran. Either way, the provider binds to the
                // connection point anew.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                // Each helper serves one delegate. Its other delegate fields stay null, so the
                // event kinds this subscription did not ask for are ignored by it.
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper with the source and returns the cookie that Unadvise needs
                // later. If Advise throws, the helper never reaches the list.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                // The cookie and the delegate are stored only after Advise returns. A callback
                // that arrives before then finds the delegate field null and does nothing.
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnValueChangedDelegate = handler;
                // Only helpers in this list can later be found by remove_ or unadvised by Dispose.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                // Runs in finally, so an exception from Init or Advise does not leave the provider
                // locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Unsubscribes the first helper, by list position, whose OnValueChanged delegate equals
        /// the handler. With no match, a null handler, or no active subscription, the call changes
        /// nothing.
        /// </summary>
        public void remove_OnValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing was ever advised, or everything has already been
                // released.
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // count is read before any removal, so it is the list size before this call.
                    // The loop always breaks right after a removal, so the old bound is never used
                    // against the shorter list.
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        // The list mixes helpers of every event kind of this provider, not only
                        // OnValueChanged helpers.
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers made for other event kinds have this field null and are skipped.
                        // Delegate.Equals compares target and method, so a new delegate over the
                        // same method and object still matches.
                        if ((((sinkHelper.m_OnValueChangedDelegate != null) 
                                    && sinkHelper.m_OnValueChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            // Only this one entry is removed. A handler that was added twice needs
                            // two remove calls.
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            // Stops callbacks to this helper, using the cookie saved at Advise
                            // time. The entry has already left the list by this point, even if
                            // Unadvise throws.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Other helpers, of any event kind, still use the connection point.
                            // Example: with one OnValueChanged helper and one OnError helper,
                            // count is 2. Removing the OnValueChanged one breaks here, and the
                            // OnError helper stays advised.
                            if ((count > 1))
                            {
                                break;
                            }
                            // count was 1, so the list is now empty. The connection point is
                            // released and both fields go back to null, so the next add_ call runs
                            // Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Released in finally, so an exception from Unadvise or ReleaseComObject does not
                // leave the monitor held.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same sequence as add_OnValueChanged; the handler goes into the helper's
        /// OnTargetValueChanged field.
        /// </summary>
        public void add_OnTargetValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A first subscription, whatever its event kind, triggers the connection-point
                // lookup.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
                int cookie = 0;
                // The cookie from Advise is what ties this helper to the later Unadvise call.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnTargetValueChangedDelegate = handler;
                // Once in the shared list, the helper counts toward keeping the connection point
                // alive for all event kinds.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one OnTargetValueChanged helper. Helpers of other kinds are never touched, even
        /// when their delegate wraps the same method.
        /// </summary>
        public void remove_OnTargetValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // The loop stops on the first match, so at most one helper is removed per
                    // call.
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Only a non-null OnTargetValueChanged field can match, so helpers advised
                        // with a null handler are never found here.
                        if ((((sinkHelper.m_OnTargetValueChangedDelegate != null) 
                                    && sinkHelper.m_OnTargetValueChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Keeps the connection point while any other helper remains.
                            if ((count > 1))
                            {
                                break;
                            }
                            // Runs only when the removed helper was the last one in the list.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnFinished handler through a new helper and its own Advise cookie.
        /// </summary>
        public void add_OnFinished(IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null connection point means Init has not run, or the last helper was removed,
                // or Dispose ran.
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
                int cookie = 0;
                // Each Advise returns a new cookie, even when the same handler is registered
                // again.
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
        /// Unsubscribes the first OnFinished helper whose delegate equals the handler.
        /// </summary>
        public void remove_OnFinished(IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // The null check comes first, so Equals is only called on a delegate that
                        // is set.
                        if ((((sinkHelper.m_OnFinishedDelegate != null) 
                                    && sinkHelper.m_OnFinishedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: three helpers in the list give count 3. Removing one leaves
                            // two, so the connection point is kept.
                            if ((count > 1))
                            {
                                break;
                            }
                            // The list had exactly one helper, the one just unadvised, so nothing
                            // else needs the connection point.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnControllableChanged handler; the steps match the other add_ methods.
        /// </summary>
        public void add_OnControllableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
                int cookie = 0;
                // Advise runs under the provider's lock, so the list cannot change between Advise
                // and Add.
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
        /// Removes one OnControllableChanged helper, chosen by delegate equality.
        /// </summary>
        public void remove_OnControllableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers for other event kinds hold null in this field and fall through.
                        if ((((sinkHelper.m_OnControllableChangedDelegate != null) 
                                    && sinkHelper.m_OnControllableChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            // Releases the connection point and drops the list, leaving the
                            // container in place for a later Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnAbortableChanged handler with the same lazy-binding steps.
        /// </summary>
        public void add_OnAbortableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
                int cookie = 0;
                // The helper is exposed to the source through the event interface it implements.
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
        /// Removes one OnAbortableChanged helper; nothing happens if the list is null or has no
        /// match.
        /// </summary>
        public void remove_OnAbortableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnAbortableChangedDelegate != null) 
                                    && sinkHelper.m_OnAbortableChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Nonzero remaining helpers, of any kind, keep the connection point.
                            if ((count > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnStateAllowedChanged handler.
        /// </summary>
        public void add_OnStateAllowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // Only this delegate field is set; the helper ignores every other event kind.
                sinkHelper.m_OnStateAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching OnStateAllowedChanged helper.
        /// </summary>
        public void remove_OnStateAllowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // A handler that was never added finds no match, and the list stays as it
                        // was.
                        if ((((sinkHelper.m_OnStateAllowedChangedDelegate != null) 
                                    && sinkHelper.m_OnStateAllowedChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnStateDisallowedChanged handler.
        /// </summary>
        public void add_OnStateDisallowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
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
        /// Removes the first matching OnStateDisallowedChanged helper.
        /// </summary>
        public void remove_OnStateDisallowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnStateDisallowedChangedDelegate != null) 
                                    && sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            // Reached only when the list held just this one helper.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnError handler.
        /// </summary>
        public void add_OnError(IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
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
        /// Removes the first matching OnError helper.
        /// </summary>
        public void remove_OnError(IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnErrorDelegate != null) 
                                    && sinkHelper.m_OnErrorDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: one OnError helper and two OnFinished helpers give count 3.
                            // Removing the OnError helper keeps the connection point for the two
                            // OnFinished helpers.
                            if ((count > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes a _OnSynchronizedChanged handler. The double underscore is part of the member
        /// names, here and in the helper's delegate field.
        /// </summary>
        public void add__OnSynchronizedChanged(IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = new IAutomaticQuickFlipHolderStateControlEvents_SinkHelper();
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
        /// Removes the first matching _OnSynchronizedChanged helper.
        /// </summary>
        public void remove__OnSynchronizedChanged(IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper = ((IAutomaticQuickFlipHolderStateControlEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m__OnSynchronizedChangedDelegate != null) 
                                    && sinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            // With the list emptied, the provider returns to its unbound state.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// The cast requires the container to implement IConnectionPointContainer and throws
        /// InvalidCastException otherwise. No connection point is looked up until the first add_
        /// call.
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises every remaining helper and releases the connection point. The container
        /// reference stays, so an add_ after Dispose binds again. A second Dispose finds the
        /// connection point null and only calls SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            // lock(this) uses the same monitor as the Enter/Exit pairs in the add_ and remove_
            // methods.
            lock (this)
            {
                // The list is non-null whenever the connection point is, because Init sets both
                // and every clearing path nulls both.
                if (m_ConnectionPoint != null)
                {
                    // Each helper is unadvised with its stored cookie. The list itself is dropped
                    // as a whole afterwards.
                    foreach (IAutomaticQuickFlipHolderStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, whether or not a connection point was active.
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion
    
    #region The IPatternPointsEvents_SinkHelper class
    
    /// <summary>
    ///The IPatternPointsEvents_SinkHelper class implements the event handler methods.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IPatternPointsEvents_SinkHelper : IPatternPointsEvents
    {
        
        /// <summary>
        /// Set only by IPatternPointsEvents_EventProvider.add_OnAdded. A helper made by any one
        /// add_ method has at most one delegate field that is non-null.
        /// </summary>
        public IPatternPointsEvents_OnAddedEventHandler m_OnAddedDelegate;
        
        /// <summary>
        /// Set by add_OnRemoved, and compared by remove_OnRemoved.
        /// </summary>
        public IPatternPointsEvents_OnRemovedEventHandler m_OnRemovedDelegate;
        
        /// <summary>
        /// Set by add_OnPositionXChanged, and compared by remove_OnPositionXChanged.
        /// </summary>
        public IPatternPointsEvents_OnPositionXChangedEventHandler m_OnPositionXChangedDelegate;
        
        /// <summary>
        /// Set by add_OnPositionYChanged, and compared by remove_OnPositionYChanged.
        /// </summary>
        public IPatternPointsEvents_OnPositionYChangedEventHandler m_OnPositionYChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise, used by remove_ and Dispose for Unadvise. It stays 0 until
        /// Advise returns.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider's add_ methods, creates
        /// helpers. Every helper starts with no delegate and cookie 0.
        /// </summary>
        internal IPatternPointsEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnAddedDelegate = null;
            this.m_OnRemovedDelegate = null;
            this.m_OnPositionXChangedDelegate = null;
            this.m_OnPositionYChangedDelegate = null;
        }

        #region IPatternPointsEvents Members
        
        /// <summary>
        /// Called by the event source through IPatternPointsEvents. Passes the new point's X and Y
        /// on when an OnAdded delegate is set. Otherwise it returns without effect, which is the
        /// normal case for helpers made for other event kinds.
        /// </summary>
        public void OnAdded(double newValueX, double newValueY)
        {
            
            if ((this.m_OnAddedDelegate != null))
            {
                // Any exception from the handler propagates back into the call made by the source.
                this.m_OnAddedDelegate(newValueX, newValueY);
                return;
            }
            
        }
        
        /// <summary>
        /// Passes the index of the removed point to the OnRemoved delegate, if one is set.
        /// </summary>
        public void OnRemoved(int index)
        {
            
            if ((this.m_OnRemovedDelegate != null))
            {
                this.m_OnRemovedDelegate(index);
                return;
            }
            
        }
        
        /// <summary>
        /// Passes the index and new X position on. It does nothing when this helper was not made
        /// for OnPositionXChanged.
        /// </summary>
        public void OnPositionXChanged(int index, double newPositionX)
        {
            
            if ((this.m_OnPositionXChangedDelegate != null))
            {
                this.m_OnPositionXChangedDelegate(index, newPositionX);
                return;
            }
            
        }
        
        /// <summary>
        /// Passes the index and new Y position on. It does nothing when this helper was not made
        /// for OnPositionYChanged.
        /// </summary>
        public void OnPositionYChanged(int index, double newPositionY)
        {
            
            if ((this.m_OnPositionYChangedDelegate != null))
            {
                this.m_OnPositionYChangedDelegate(index, newPositionY);
                return;
            }
            
        }
        #endregion
    }
    #endregion
    
    #region The IPatternPointsEvents_EventProvider class
    
    /// <summary>
    ///The IPatternPointsEvents_EventProvider class handles advising and unadvising the connection points of the sink helpers.
    /// </summary>
    internal sealed partial class IPatternPointsEvents_EventProvider : IPatternPointsEvents_Event, IDisposable
    {
        
        /// <summary>
        /// Set by the constructor. Init looks up the IPatternPointsEvents connection point here,
        /// both at first use and after each release.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Shared list of pattern-point helpers for all four event kinds. It is null whenever
        /// m_ConnectionPoint is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// The active connection point. Add_ methods call Init when this is null.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Runs only from add_ methods, under the lock, when no connection point is held. It binds
        /// and then starts an empty helper list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCPOut = null;
            // Raw 16-byte interface ID of the pattern-points event interface, passed to
            // FindConnectionPoint.
            System.Guid __GuidEventInterface = new System.Guid(new byte[] {
                        48,
                        139,
                        84,
                        77,
                        158,
                        250,
                        121,
                        75,
                        166,
                        86,
                        60,
                        33,
                        12,
                        55,
                        149,
                        163});
            // An exception here propagates out of the add_ call before either field is assigned.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref __GuidEventInterface, out pCPOut);
            this.m_ConnectionPoint = pCPOut;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes an OnAdded handler: it binds if needed, advises a new helper, stores the
        /// cookie and handler, then records the helper.
        /// </summary>
        public void add_OnAdded(IPatternPointsEvents_OnAddedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IPatternPointsEvents_SinkHelper sinkHelper = new IPatternPointsEvents_SinkHelper();
                int cookie = 0;
                // Advise must succeed before the helper is listed. A failed Advise leaves the list
                // unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnAddedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first listed helper whose OnAdded delegate equals the handler, and unadvises
        /// it.
        /// </summary>
        public void remove_OnAdded(IPatternPointsEvents_OnAddedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // The loop bound is the size taken before removal. It stays valid because the
                    // loop breaks immediately after any RemoveAt.
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IPatternPointsEvents_SinkHelper sinkHelper = ((IPatternPointsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        // Helpers for OnRemoved or position events have a null OnAdded field and
                        // never match.
                        if ((((sinkHelper.m_OnAddedDelegate != null) 
                                    && sinkHelper.m_OnAddedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Example: two OnAdded helpers give count 2. Removing one leaves one,
                            // so the connection point is kept.
                            if ((count > 1))
                            {
                                break;
                            }
                            // Last helper gone: the connection point is released, and the fields
                            // reset so the next add_ runs Init.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnRemoved handler with the same steps as add_OnAdded.
        /// </summary>
        public void add_OnRemoved(IPatternPointsEvents_OnRemovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IPatternPointsEvents_SinkHelper sinkHelper = new IPatternPointsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRemovedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching OnRemoved helper; a null list or no match leaves everything
        /// unchanged.
        /// </summary>
        public void remove_OnRemoved(IPatternPointsEvents_OnRemovedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IPatternPointsEvents_SinkHelper sinkHelper = ((IPatternPointsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnRemovedDelegate != null) 
                                    && sinkHelper.m_OnRemovedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnPositionXChanged handler.
        /// </summary>
        public void add_OnPositionXChanged(IPatternPointsEvents_OnPositionXChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IPatternPointsEvents_SinkHelper sinkHelper = new IPatternPointsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPositionXChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching OnPositionXChanged helper.
        /// </summary>
        public void remove_OnPositionXChanged(IPatternPointsEvents_OnPositionXChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IPatternPointsEvents_SinkHelper sinkHelper = ((IPatternPointsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnPositionXChangedDelegate != null) 
                                    && sinkHelper.m_OnPositionXChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The connection point stays while any helper, of any pattern-point
                            // event kind, remains.
                            if ((count > 1))
                            {
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// Subscribes an OnPositionYChanged handler.
        /// </summary>
        public void add_OnPositionYChanged(IPatternPointsEvents_OnPositionYChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                IPatternPointsEvents_SinkHelper sinkHelper = new IPatternPointsEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnPositionYChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes the first matching OnPositionYChanged helper.
        /// </summary>
        public void remove_OnPositionYChanged(IPatternPointsEvents_OnPositionYChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    // Loop over the event sinks and see which one matches the input one.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    for (
                    ; (index < count); 
                    index = (index + 1))
                    {
                        IPatternPointsEvents_SinkHelper sinkHelper = ((IPatternPointsEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        if ((((sinkHelper.m_OnPositionYChangedDelegate != null) 
                                    && sinkHelper.m_OnPositionYChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            // Reached only when the removed helper was the only entry.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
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
        /// The container must implement IConnectionPointContainer, or the cast throws. The
        /// connection is made lazily by the first add_ call.
        /// </summary>
        public IPatternPointsEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Unadvises all listed helpers, releases the connection point and resets both fields. It
        /// does nothing more when nothing is bound, and a later add_ can bind again through the
        /// kept container.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each helper's own cookie identifies its advise registration.
                    foreach (IPatternPointsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called whether or not a connection point was held.
            System.GC.SuppressFinalize(this);
        }
    }
    #endregion
    
    #region The ISlicerAxisEvents_SinkHelper class
    
    /// <summary>
    ///The ISlicerAxisEvents_SinkHelper class implements the event handler methods.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ISlicerAxisEvents_SinkHelper : ISlicerAxisEvents
    {
        
        /// <summary>
        /// Delegate for state changes. Like the other two fields, it is null unless set by its
        /// subscriber.
        /// </summary>
        public ISlicerAxisEvents_StateChangedEventHandler m_StateChangedDelegate;
        
        /// <summary>
        /// Delegate for position changes.
        /// </summary>
        public ISlicerAxisEvents_PositionChangedEventHandler m_PositionChangedDelegate;
        
        /// <summary>
        /// Delegate for controllability changes.
        /// </summary>
        public ISlicerAxisEvents_ControllabilityChangedEventHandler m_ControllabilityChangedDelegate;
        
        /// <summary>
        /// Holds the cookie from Advise once a provider has advised this helper. It is 0 until
        /// then.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Internal, so helpers are created only within this assembly. All delegates start null and
        /// the cookie starts at 0.
        /// </summary>
        internal ISlicerAxisEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_StateChangedDelegate = null;
            this.m_PositionChangedDelegate = null;
            this.m_ControllabilityChangedDelegate = null;
        }

        #region ISlicerAxisEvents Members
        
        /// <summary>
        /// Called by the source through ISlicerAxisEvents. Forwards the new SlicerAxisState when a
        /// delegate is set, and otherwise returns without effect.
        /// </summary>
        public void StateChanged(SlicerAxisState newState)
        {
            
            if ((this.m_StateChangedDelegate != null))
            {
                this.m_StateChangedDelegate(newState);
                return;
            }
            
        }
        
        /// <summary>
        /// Forwards the new position value when a PositionChanged delegate is set.
        /// </summary>
        public void PositionChanged(double newPosition)
        {
            
            if ((this.m_PositionChangedDelegate != null))
            {
                this.m_PositionChangedDelegate(newPosition);
                return;
            }
            
        }
        
        /// <summary>
        /// Forwards the new controllability flag when a ControllabilityChanged delegate is set.
        /// </summary>
        public void ControllabilityChanged(bool newControllability)
        {
            
            if ((this.m_ControllabilityChangedDelegate != null))
            {
                this.m_ControllabilityChangedDelegate(newControllability);
                return;
            }
            
        }
        #endregion
    }
    #endregion
}
