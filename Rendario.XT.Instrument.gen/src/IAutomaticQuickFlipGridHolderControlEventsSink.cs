/*
 * Connects .NET delegates to a COM source's connection point for five grid-holder notifications:
 * three carry no arguments, one carries an action state and one an integer percentage. On the
 * first add the provider looks up the connection point. For every added delegate it creates a
 * separate sink helper, advises it, and keeps the sink with its cookie in a list. The source calls
 * the sink, which forwards to the one delegate it was created with. Removing a delegate unadvises
 * its sink, and once the list empties, or on Dispose, the connection point is released; add,
 * remove and Dispose all serialize on a lock over the provider.
 */
using Rendario.XT.Common.gen;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Rendario.XT.Instrument.gen
{
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Wrapper class for event handling
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAutomaticQuickFlipGridHolderControlEvents_SinkHelper : IAutomaticQuickFlipGridHolderControlEvents
    {
        #region IAutomaticQuickFlipGridHolderControlEvents Members

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler m_OnGridHoldersChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler m_OnGridHoldersStatesChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler m_OnGridHoldersControllabilityInfoChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler m_OnFlipGridHoldersToStateActionStateChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler m_OnFlipGridHoldersToStateProgressChangedDelegate;

        /// <summary>
        /// Event identifier
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Event occurs when OnGridHoldersChanged event is fired
        /// </summary>
        public void OnGridHoldersChanged()
        {
            // A sink built by add_OnGridHoldersChanged has only this delegate set; sinks created
            // for the other four events reach here with null and the call is dropped.
            if ((this.m_OnGridHoldersChangedDelegate != null))
            {
                // The handler is not wrapped in any try block, so an exception it throws leaves
                // this method unhandled.
                this.m_OnGridHoldersChangedDelegate();
            }
        }

        /// <summary>
        /// Event occurs when OnGridHoldersStatesChanged event is fired
        /// </summary>
        public void OnGridHoldersStatesChanged()
        {
            // The null check also covers the short gap in the add method between Advise and the
            // delegate assignment, when the source can already call this sink.
            if ((this.m_OnGridHoldersStatesChangedDelegate != null))
            {
                this.m_OnGridHoldersStatesChangedDelegate();
            }
        }

        /// <summary>
        /// Event occurs when OnGridHoldersControllabilityInfoChanged event is fired
        /// </summary>
        public void OnGridHoldersControllabilityInfoChanged()
        {
            // The source invokes these methods directly on the advised sink; the provider plays no
            // part in delivering a callback.
            if ((this.m_OnGridHoldersControllabilityInfoChangedDelegate != null))
            {
                this.m_OnGridHoldersControllabilityInfoChangedDelegate();
            }
        }

        /// <summary>
        /// Event occurs when OnFlipGridHoldersToStateActionStateChanged event is fired
        /// </summary>
        /// <param name="enValue"></param>
        public void OnFlipGridHoldersToStateActionStateChanged(enActionState enValue)
        {
            // enValue is passed on unchanged; no filtering or mapping of action states happens
            // here.
            if ((this.m_OnFlipGridHoldersToStateActionStateChangedDelegate != null))
            {
                this.m_OnFlipGridHoldersToStateActionStateChangedDelegate(enValue);
            }
        }

        /// <summary>
        /// Event occurs when OnFlipGridHoldersToStateProgressChanged event is fired
        /// </summary>
        /// <param name="lPercentage"></param>
        public void OnFlipGridHoldersToStateProgressChanged(System.Int32 lPercentage)
        {
            // lPercentage is forwarded as received; this method neither checks nor clamps its
            // range.
            if ((this.m_OnFlipGridHoldersToStateProgressChangedDelegate != null))
            {
                this.m_OnFlipGridHoldersToStateProgressChangedDelegate(lPercentage);
            }
        }

        #endregion

        /// <summary>
        /// IAutomaticQuickFlipGridHolderControlEvents_SinkHelper constructor
        /// </summary>
        internal IAutomaticQuickFlipGridHolderControlEvents_SinkHelper()
        {
            // Holds the cookie returned by Advise; it stays 0 until the provider assigns it, and
            // Unadvise later uses it to detach exactly this sink.
            m_dwCookie = 0;
            // Every delegate starts null, so a new sink ignores all callbacks until its add method
            // fills in one field.
            m_OnGridHoldersChangedDelegate = null;
            m_OnGridHoldersStatesChangedDelegate = null;
            m_OnGridHoldersControllabilityInfoChangedDelegate = null;
            m_OnFlipGridHoldersToStateActionStateChangedDelegate = null;
            m_OnFlipGridHoldersToStateProgressChangedDelegate = null;
        }
    }

    /// <summary>
    /// Works as dispatcher for event handling by managing event sink helpers
    /// </summary>
    internal sealed partial class IAutomaticQuickFlipGridHolderControlEvents_EventProvider : IAutomaticQuickFlipGridHolderControlEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Connection point container
        /// </summary>
        private ComTypes.IConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Collection of event sink helpers
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point
        /// </summary>
        private ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Initializes connection point and array of sink helpers
        /// </summary>
        private void Init()
        {
            // Reached only under the lock when m_ConnectionPoint is null: on the first add, or
            // after the last handler was removed or Dispose ran, so the connection point is looked
            // up again through the retained container.
            ComTypes.IConnectionPoint pCP = null;
            // The 16 bytes form the IID of the outgoing event interface; they must match an
            // interface the source exposes, or the lookup fails.
            System.Guid tmpIID = new System.Guid(new byte[] { 0xAF, 0x52, 0x4B, 0x9D, 0xB6, 0x5E, 0xD4, 0x48, 0xA2, 0x8A, 0xE7, 0xD8, 0x9C, 0xBC, 0xCB, 0x3F });
            // If this call throws, neither field below is assigned, so m_ConnectionPoint stays
            // null and the next add retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out pCP);
            m_ConnectionPoint = pCP;
            // The list and the connection point are set together here and cleared together in
            // remove and Dispose, so one is null exactly when the other is.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds OnGridHoldersChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler value)
        {
            // Locking the provider makes the null check, Init, Advise and list insertion a single
            // step with respect to other add, remove and Dispose calls on this instance.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // One sink per added delegate: adding the same delegate twice creates two sinks
                // and two advisories, so it runs twice per event and takes two removes to drop.
                IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = new IAutomaticQuickFlipGridHolderControlEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                // Advise registers the sink with the source and yields a cookie; if it throws, the
                // sink is never listed and nothing is left to unadvise.
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                // The delegate is set only after Advise, so a callback arriving in between finds
                // null and is skipped by the sink's null check.
                pSink.m_OnGridHoldersChangedDelegate = value;
                // Listing the sink is what lets remove find it by delegate and Dispose unadvise
                // it.
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnGridHoldersChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler value)
        {
            // Does nothing when no handler is registered, since the list is null before the first
            // add and again after the last remove or Dispose.
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    // cnt is the count before removal; the loop breaks right after RemoveAt, so
                    // the stale bound never indexes past the shortened list.
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        // Only the add methods put items in this list, so every entry is a sink of
                        // this type.
                        IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = ((IAutomaticQuickFlipGridHolderControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Sinks are scanned in insertion order and the first whose
                        // OnGridHoldersChanged delegate equals value is taken; delegate equality
                        // compares target and method, so a fresh delegate over the same object and
                        // method still matches. Sinks made for other events hold null here and are
                        // skipped.
                        if (((pSink.m_OnGridHoldersChangedDelegate != null) 
                                    && ((pSink.m_OnGridHoldersChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnGridHoldersChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise uses the stored cookie to detach only this sink; the other
                            // sinks stay connected.
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // cnt == 1 means the sink just removed was the last one. Example: with
                            // three sinks and a match at index 1, RemoveAt(1) leaves two, cnt is
                            // 3, and the connection point is kept.
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                // Nulling both fields makes the next add run Init again and turns
                                // later removes and Dispose into no-ops.
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed per call.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds OnGridHoldersStatesChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler value)
        {
            // Same sequence as add_OnGridHoldersChanged, but the delegate goes into
            // m_OnGridHoldersStatesChangedDelegate of the new sink.
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = new IAutomaticQuickFlipGridHolderControlEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnGridHoldersStatesChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnGridHoldersStatesChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = ((IAutomaticQuickFlipGridHolderControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only sinks created by add_OnGridHoldersStatesChanged have this field
                        // set, so this remove cannot detach a sink registered for another event.
                        if (((pSink.m_OnGridHoldersStatesChangedDelegate != null) 
                                    && ((pSink.m_OnGridHoldersStatesChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnGridHoldersStatesChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // All five events share one list and one connection point, so the last
                            // removal through any event's remove releases the connection for all
                            // of them.
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds OnGridHoldersControllabilityInfoChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler value)
        {
            lock (this)
            {
                // A connection point found by any of the five add methods serves all of them; Init
                // runs only when none is held.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // The new sink has every delegate null except the one set below, so it reacts only
                // to controllability callbacks.
                IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = new IAutomaticQuickFlipGridHolderControlEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnGridHoldersControllabilityInfoChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnGridHoldersControllabilityInfoChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = ((IAutomaticQuickFlipGridHolderControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only on the controllability delegate field; other sinks are
                        // passed over.
                        if (((pSink.m_OnGridHoldersControllabilityInfoChangedDelegate != null) 
                                    && ((pSink.m_OnGridHoldersControllabilityInfoChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnGridHoldersControllabilityInfoChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise runs after RemoveAt; if it throws, the sink is already out
                            // of the list and the connection point is not released in this call.
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds OnFlipGridHoldersToStateActionStateChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = new IAutomaticQuickFlipGridHolderControlEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                // Each advisory gets its own cookie from the source, which is how two sinks
                // holding equal delegates are detached one at a time.
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnFlipGridHoldersToStateActionStateChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnFlipGridHoldersToStateActionStateChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = ((IAutomaticQuickFlipGridHolderControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // First sink in insertion order whose action-state delegate equals value
                        // is the one removed.
                        if (((pSink.m_OnFlipGridHoldersToStateActionStateChangedDelegate != null) 
                                    && ((pSink.m_OnFlipGridHoldersToStateActionStateChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnFlipGridHoldersToStateActionStateChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            // Example: with one progress sink and one action-state sink, removing
                            // the action-state handler sees cnt 2, so the connection point stays
                            // for the progress sink.
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds OnFlipGridHoldersToStateProgressChanged event handler
        /// </summary>
        /// <param name="value">New event handler</param>
        public void add_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler value)
        {
            lock (this)
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = new IAutomaticQuickFlipGridHolderControlEvents_SinkHelper();
                System.Int32 dwCookie = 0;
                // If Advise throws, the lock is released with the sink unlisted, while a
                // connection point found by Init stays held for later adds.
                m_ConnectionPoint.Advise(pSink, out dwCookie);
                pSink.m_dwCookie = dwCookie;
                pSink.m_OnFlipGridHoldersToStateProgressChangedDelegate = value;
                m_aEventSinkHelpers.Add(pSink);
            }
        }

        /// <summary>
        /// Removes OnFlipGridHoldersToStateProgressChanged event handler
        /// </summary>
        /// <param name="value">Old event handler</param>
        public void remove_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler value)
        {
            lock (this)
            {
                // Same lookup as the other removes, but matching only the progress delegate field.
                if ((m_aEventSinkHelpers != null))
                {
                    System.Int32 cnt = m_aEventSinkHelpers.Count;
                    for (System.Int32 i = 0; (i < cnt); i = (i + 1))
                    {
                        IAutomaticQuickFlipGridHolderControlEvents_SinkHelper pSink = ((IAutomaticQuickFlipGridHolderControlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if (((pSink.m_OnFlipGridHoldersToStateProgressChangedDelegate != null) 
                                    && ((pSink.m_OnFlipGridHoldersToStateProgressChangedDelegate.Equals(value) == true) 
                                    && (pSink.m_OnFlipGridHoldersToStateProgressChangedDelegate.Equals(value) == true))))
                        {
                            // found it
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(pSink.m_dwCookie);
                            if ((cnt == 1))
                            {
                                // clean up
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // A delegate that was never added, or was already removed, leaves the
                            // loop without a match and changes nothing.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Event handling provider
        /// </summary>
        /// <param name="container">Connection point container</param>
        public IAutomaticQuickFlipGridHolderControlEvents_EventProvider(object container)
        {
            // Only stores the container; nothing is connected until the first add. The cast throws
            // InvalidCastException if the object does not implement IConnectionPointContainer.
            m_ConnectionPointContainer = ((ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Detaches every remaining sink and releases the connection point in one locked step; when
        /// nothing is connected, only the finalizer suppression runs, so a second call does nothing
        /// more.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each listed sink is unadvised by its cookie before the release; the list is
                    // non-null here because it is set and cleared together with m_ConnectionPoint.
                    foreach (IAutomaticQuickFlipGridHolderControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // ReleaseComObject drops this wrapper's reference to the connection point, and
                    // the field is nulled right after so it is not used again.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // An add after Dispose goes through Init again and reconnects through the
                    // container, which is still held.
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock, whether or not anything was connected, and tells the runtime
            // not to call a finalizer for this object.
            System.GC.SuppressFinalize(this);
        }
    }
}
