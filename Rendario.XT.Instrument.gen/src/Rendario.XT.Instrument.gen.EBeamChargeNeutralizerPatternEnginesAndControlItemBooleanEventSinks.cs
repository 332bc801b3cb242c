/*
 * Connects COM connection-point events from instrument objects to .NET delegates. Each sink helper
 * implements an outgoing event interface and passes every callback on to the delegate it holds. It
 * does nothing when that delegate is null. Each event provider wraps a connection point container
 * and finds the connection point lazily, when the first handler is added. Every added handler gets
 * a new sink, which is registered with Advise and kept with its cookie in one shared list.
 * Removing a handler unadvises the first matching sink, and removing the only remaining sink or
 * calling Dispose releases the connection point, so a later add runs Init again.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// COM-visible sink for the neutralizer event interface. ClassInterfaceType.None exposes only
    /// the implemented interface to COM, and FHidden hides the type in type library browsers. The
    /// provider creates one instance per added handler and sets just one delegate field, so the
    /// other five callbacks on that instance do nothing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)][TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IEBeamChargeNeutralizerEvents_SinkHelper : IEBeamChargeNeutralizerEvents
    {
        /// <summary>
        /// Needle state handler. It is set only when this sink was created by
        /// add_OnNeedleStateChanged and stays null otherwise.
        /// </summary>
        public IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler m_OnNeedleStateChangedDelegate;

        public IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler m_OnValveStateChangedDelegate;

        public IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler m_OnInsertNeedleAllowedChangedDelegate;

        public IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler m_OnRetractNeedleAllowedChangedDelegate;

        public IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler m_OnOpenValveAllowedChangedDelegate;

        public IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler m_OnCloseValveAllowedChangedDelegate;

        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. It is zero until the provider
        /// stores it, and the provider passes it back to Unadvise on removal or Dispose.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by the COM source. It passes the switch state unchanged to the stored delegate,
        /// or returns at once if this sink holds another event's handler.
        /// </summary>
        public void OnNeedleStateChanged(OnOffSwitchState state)
        {
            if (((this.m_OnNeedleStateChangedDelegate != null)))
            {
                m_OnNeedleStateChangedDelegate(state);
                return;
            }
        }

        /// <summary>
        /// Same forwarding rule, using the valve delegate.
        /// </summary>
        public void OnValveStateChanged(OnOffSwitchState state)
        {
            if (((this.m_OnValveStateChangedDelegate != null)))
            {
                m_OnValveStateChangedDelegate(state);
                return;
            }
        }

        /// <summary>
        /// Passes the allowed flag on as received. The three allowed-changed callbacks below follow
        /// the same null-check pattern.
        /// </summary>
        public void OnInsertNeedleAllowedChanged(bool allowed)
        {
            if (((this.m_OnInsertNeedleAllowedChangedDelegate != null)))
            {
                m_OnInsertNeedleAllowedChangedDelegate(allowed);
                return;
            }
        }

        public void OnRetractNeedleAllowedChanged(bool allowed)
        {
            if (((this.m_OnRetractNeedleAllowedChangedDelegate != null)))
            {
                m_OnRetractNeedleAllowedChangedDelegate(allowed);
                return;
            }
        }

        public void OnOpenValveAllowedChanged(bool allowed)
        {
            if (((this.m_OnOpenValveAllowedChangedDelegate != null)))
            {
                m_OnOpenValveAllowedChangedDelegate(allowed);
                return;
            }
        }

        public void OnCloseValveAllowedChanged(bool allowed)
        {
            if (((this.m_OnCloseValveAllowedChangedDelegate != null)))
            {
                m_OnCloseValveAllowedChangedDelegate(allowed);
                return;
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates sinks. Until the provider assigns a
        /// cookie and one delegate after Advise, every callback on the new sink returns without
        /// doing anything.
        /// </summary>
        internal IEBeamChargeNeutralizerEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnNeedleStateChangedDelegate = null;
            this.m_OnValveStateChangedDelegate = null;
            this.m_OnInsertNeedleAllowedChangedDelegate = null;
            this.m_OnRetractNeedleAllowedChangedDelegate = null;
            this.m_OnOpenValveAllowedChangedDelegate = null;
            this.m_OnCloseValveAllowedChangedDelegate = null;
            return;
        }
    }

    internal sealed partial class IEBeamChargeNeutralizerEvents_EventProvider : IEBeamChargeNeutralizerEvents_Event, IDisposable
    {
        /// <summary>
        /// Container given to the constructor and kept for the provider's lifetime. Init asks it
        /// again for the connection point whenever m_ConnectionPoint has been cleared.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list shared by the sinks of all six neutralizer events. It is null before the first
        /// add and again after the last sink is removed or Dispose runs, which is why the remove
        /// methods check it for null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means the provider is not yet initialized or has been released. The add methods
        /// test this field, not the list, to decide whether to call Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Asks the container for the connection point belonging to the event interface named by
        /// the GUID, and starts a new, empty sink list. FindConnectionPoint reports failure by
        /// throwing, and in that case neither field is assigned here.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            System.Guid guid = new System.Guid("{C8B07E3D-341F-4670-9B1B-101F0B57A153}");
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call creates a separate sink and a separate connection, even for a handler already
        /// added. Adding the same handler twice makes it run twice per event, and it then needs two
        /// removes.
        /// </summary>
        public void add_OnNeedleStateChanged(IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler handler)
        {
            // The lock makes add, remove and Dispose run one at a time on this provider. Sink
            // callbacks do not take this lock, so handlers run outside it.
            lock (this)
            {
                // This is true on the first add, and again on the first add after the last removal
                // or after Dispose.
                if (m_ConnectionPoint == null)
                { Init(); }
                IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = new IEBeamChargeNeutralizerEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the sink with the COM source. If Advise throws, the sink never
                // reaches the list and only the Init just done, if any, remains.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnNeedleStateChangedDelegate = handler;
                // The list keeps the order in which handlers were added, and that order decides
                // which duplicate a later remove finds first.
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Removes at most one registration: the first sink, in add order, whose needle delegate
        /// Equals the handler, meaning the same target and method. Sinks for other events hold null
        /// here and are skipped. A sink added with a null handler is never matched, and an unknown
        /// handler leaves everything unchanged.
        /// </summary>
        public void remove_OnNeedleStateChanged(IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before anything is removed, so the test below counts the
                    // sink being removed.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = (IEBeamChargeNeutralizerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnNeedleStateChangedDelegate != null) 
                                        && sinkHelper.m_OnNeedleStateChangedDelegate.Equals(handler)))
                            {
                                // The loop breaks right after this removal, so the shifted indices
                                // are never read against the stale count.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // If more than one sink existed before removal, some remain,
                                // possibly for other events, and the connection stays open.
                                // Example: with sinks [valve, needle], removing the needle handler
                                // sees count 2, so only that sink is unadvised.
                                if (1 < count)
                                { break; }
                                // Reached only when the removed sink was the only entry. The
                                // connection point is released and both fields are cleared, so the
                                // next add for any event runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Works like add_OnNeedleStateChanged, but the new sink holds a valve-state handler.
        /// </summary>
        public void add_OnValveStateChanged(IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                { Init(); }
                IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = new IEBeamChargeNeutralizerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnValveStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Uses the same scan as remove_OnNeedleStateChanged but matches on the valve delegate. The
        /// last-sink test counts the sinks of all six events together.
        /// </summary>
        public void remove_OnValveStateChanged(IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = (IEBeamChargeNeutralizerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnValveStateChangedDelegate != null) 
                                        && sinkHelper.m_OnValveStateChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                { break; }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Works like the other add methods, storing the handler in the insert-needle field.
        /// </summary>
        public void add_OnInsertNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                { Init(); }
                IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = new IEBeamChargeNeutralizerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnInsertNeedleAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Example: a handler added twice gives two sinks. The first remove sees count 2 and keeps
        /// the connection, and the second sees count 1 and releases it.
        /// </summary>
        public void remove_OnInsertNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = (IEBeamChargeNeutralizerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnInsertNeedleAllowedChangedDelegate != null) 
                                        && sinkHelper.m_OnInsertNeedleAllowedChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                { break; }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Works like the other add methods, storing the handler in the retract-needle field.
        /// </summary>
        public void add_OnRetractNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                { Init(); }
                IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = new IEBeamChargeNeutralizerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnRetractNeedleAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Matches only on the retract-needle delegate, so sinks for the other five events are left
        /// alone.
        /// </summary>
        public void remove_OnRetractNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = (IEBeamChargeNeutralizerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnRetractNeedleAllowedChangedDelegate != null) 
                                        && sinkHelper.m_OnRetractNeedleAllowedChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                { break; }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Works like the other add methods, storing the handler in the open-valve field.
        /// </summary>
        public void add_OnOpenValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                { Init(); }
                IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = new IEBeamChargeNeutralizerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnOpenValveAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Uses the same first-match removal, this time on the open-valve delegate.
        /// </summary>
        public void remove_OnOpenValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = (IEBeamChargeNeutralizerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnOpenValveAllowedChangedDelegate != null) 
                                        && sinkHelper.m_OnOpenValveAllowedChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                { break; }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Works like the other add methods, storing the handler in the close-valve field.
        /// </summary>
        public void add_OnCloseValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                { Init(); }
                IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = new IEBeamChargeNeutralizerEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnCloseValveAllowedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Uses the same first-match removal, this time on the close-valve delegate.
        /// </summary>
        public void remove_OnCloseValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper = (IEBeamChargeNeutralizerEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnCloseValveAllowedChangedDelegate != null) 
                                        && sinkHelper.m_OnCloseValveAllowedChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (1 < count)
                                { break; }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Casts the argument to IConnectionPointContainer, so an object that does not implement it
        /// throws InvalidCastException here. No connection is made until the first add.
        /// </summary>
        public IEBeamChargeNeutralizerEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
            return;
        }

        /// <summary>
        /// Unadvises every listed sink by its cookie, releases the connection point and clears both
        /// fields. A second call finds the connection point null and skips that work, and a later
        /// add would still call Init through the kept container.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IEBeamChargeNeutralizerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and whether or not a connection existed.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for the pattern-engine interface. It has one callback, so each sink this provider
    /// creates has only m_OnStateChangedDelegate to set.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)][TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IPatternEnginesEvents_SinkHelper : IPatternEnginesEvents
    {
        public IPatternEnginesEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        public int m_dwCookie;
        /// <summary>
        /// Passes the patterning state value on as received, or does nothing when no delegate is
        /// set.
        /// </summary>
        public void OnStateChanged(enPatterningState state)
        {
            if (((this.m_OnStateChangedDelegate != null)))
            {
                m_OnStateChangedDelegate(state);
                return;
            }
        }

        /// <summary>
        /// The cookie starts at zero and the delegate at null until the provider fills them in
        /// after Advise.
        /// </summary>
        internal IPatternEnginesEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            return;
        }
    }

    internal sealed partial class IPatternEnginesEvents_EventProvider : IPatternEnginesEvents_Event, IDisposable
    {
        /// <summary>
        /// Same design as the neutralizer provider, except that every sink in this list serves the
        /// single state-changed event.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Same lazy lookup as the neutralizer Init, using this interface's GUID, and it likewise
        /// starts a new, empty list.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = default(System.Runtime.InteropServices.ComTypes.IConnectionPoint);
            System.Guid guid = new System.Guid("{30CDD268-0EA7-4C4C-AA21-B928AE8DAE24}");
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises a new sink, so two adds of one handler give two sinks and two calls
        /// per state change.
        /// </summary>
        public void add_OnStateChanged(IPatternEnginesEvents_OnStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                { Init(); }
                IPatternEnginesEvents_SinkHelper sinkHelper = new IPatternEnginesEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            return;
        }

        /// <summary>
        /// Removing the only remaining sink releases the connection point. A sink added with a null
        /// handler is never matched here, so it stays connected until Dispose.
        /// </summary>
        public void remove_OnStateChanged(IPatternEnginesEvents_OnStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            IPatternEnginesEvents_SinkHelper sinkHelper = (IPatternEnginesEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((sinkHelper.m_OnStateChangedDelegate != null) 
                                        && sinkHelper.m_OnStateChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // Count was read before the removal, so a value of 1 means the
                                // list is now empty.
                                if (1 < count)
                                { break; }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Casts the argument to the container interface. An unsuitable object throws here, before
        /// any connection exists.
        /// </summary>
        public IPatternEnginesEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(connectionPointContainer));
            return;
        }

        /// <summary>
        /// Unadvises each listed sink, releases the connection point and clears both fields. Repeat
        /// calls find the connection point null and skip that work.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IPatternEnginesEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
    /// Sink for the boolean control item interface from the Rendario.XT.Common.gen namespace. It
    /// has seven callbacks, and each one forwards to its own delegate field when that field is
    /// non-null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)][TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed class IControlItemBooleanEvents_SinkHelper : Rendario.XT.Common.gen.IControlItemBooleanEvents
    {
        /// <summary>
        /// Handler for the parameterless finished notification.
        /// </summary>
        public IControlItemBooleanEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public IControlItemBooleanEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public IControlItemBooleanEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public IControlItemBooleanEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public IControlItemBooleanEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public IControlItemBooleanEvents_OnErrorEventHandler m_OnErrorDelegate;

        /// <summary>
        /// The field and callback keep the interface's leading underscore in their names.
        /// </summary>
        public IControlItemBooleanEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Advise cookie for this sink. It stays zero until code that registers the sink stores
        /// one.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Takes no arguments, so the delegate is invoked with none.
        /// </summary>
        public void OnFinished()
        {
            if (((this.m_OnFinishedDelegate != null)))
            {
                m_OnFinishedDelegate();
                return;
            }
        }

        public void OnControllableChanged(bool controllable)
        {
            if (((this.m_OnControllableChangedDelegate != null)))
            {
                m_OnControllableChangedDelegate(controllable);
                return;
            }
        }

        public void OnAbortableChanged(bool abortable)
        {
            if (((this.m_OnAbortableChangedDelegate != null)))
            {
                m_OnAbortableChangedDelegate(abortable);
                return;
            }
        }

        /// <summary>
        /// Passes the boolean value on unchanged.
        /// </summary>
        public void OnValueChanged(bool value)
        {
            if (((this.m_OnValueChangedDelegate != null)))
            {
                m_OnValueChangedDelegate(value);
                return;
            }
        }

        public void OnTargetValueChanged(bool targetValue)
        {
            if (((this.m_OnTargetValueChangedDelegate != null)))
            {
                m_OnTargetValueChangedDelegate(targetValue);
                return;
            }
        }

        /// <summary>
        /// Passes the integer error code through unchanged, and this type does not interpret it.
        /// </summary>
        public void OnError(int errorCode)
        {
            if (((this.m_OnErrorDelegate != null)))
            {
                m_OnErrorDelegate(errorCode);
                return;
            }
        }

        /// <summary>
        /// Follows the same forwarding rule as the other callbacks.
        /// </summary>
        public void _OnSynchronizedChanged(bool synchronized)
        {
            if (((this.m__OnSynchronizedChangedDelegate != null)))
            {
                m__OnSynchronizedChangedDelegate(synchronized);
                return;
            }
        }

        /// <summary>
        /// All seven delegates start null and the cookie zero. Until they are assigned, every
        /// callback returns without doing anything.
        /// </summary>
        internal IControlItemBooleanEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
            return;
        }
    }
}
