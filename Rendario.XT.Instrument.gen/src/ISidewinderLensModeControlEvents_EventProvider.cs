/*
 * Adapts the COM connection point of a hooked object into nine .NET events. Every add, whatever
 * the event, creates its own ISidewinderLensModeControlEvents_SinkHelper and sets only the
 * delegate field for that event. It then advises the helper on the shared connection point and
 * keeps it, with its cookie, in one list. Remove finds the first helper whose field for the same
 * event equals the handler and unadvises it. The connection point is looked up on the first add
 * and released when the list empties or on Dispose; a later add looks it up again. All accessors
 * and Dispose lock on the provider instance.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
    // event source interfaces
    // Helper class to hook and expose a type safe event based interface for a
    // connectable event sources like ActiveX controls and COM components.<BR>
    // <I>WARNING: This code is generated.
    // Your changes may be lost if you regenerated the code.</I>
    internal sealed partial class ISidewinderLensModeControlEvents_EventProvider : ISidewinderLensModeControlEvents_Event, IDisposable
    {
        // Private class data
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One list serves all nine events, so its count mixes handlers of every kind. It is null
        /// before the first add and after the last removal or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by every event; null means not connected, and each add checks it before advising.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only from the add accessors, under the provider lock, whenever m_ConnectionPoint
        /// is null; it also starts a fresh empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tempIConnectionPoint = null;
            // Interface ID of the event source interface; the Guid(byte[]) constructor requires
            // exactly 16 bytes.
            Guid tempIID = new Guid(new byte[] { 140, 254, 61, 234, 66, 110, 74, 75, 155, 93, 13, 227, 155, 131, 235, 145 });
            // A failure here throws before either field is assigned. The provider stays
            // unconnected, so the next add retries the lookup.
            m_ConnectionPointContainer.FindConnectionPoint(ref tempIID, out tempIConnectionPoint);
            m_ConnectionPoint = tempIConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each add and remove pair below follows the same steps. Only the helper field written and
        /// compared differs, which keeps handlers of different events apart in the shared list.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                lock (this)
                {
                    // No COM subscription exists until a handler is added to one of the events.
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    // Advise registers the new helper with the source and returns the cookie that
                    // remove and Dispose later pass to Unadvise. If Advise throws, nothing is
                    // added to the list.
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnValueChangedDelegate = value;
                    // A helper is listed only after a successful advise, so the list holds exactly
                    // the advised helpers.
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Null before any add and after the last removal or Dispose; removing a
                    // handler then has no effect.
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    // Keeps the do-while from reading index 0 of an empty list.
                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Helpers created for other events leave this field null and are skipped.
                        // Delegate Equals matches the same target and method even when the
                        // delegate instance differs.
                        if ((tempSinkHelper.m_OnValueChangedDelegate != null) && tempSinkHelper.m_OnValueChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // helperCount is the count before RemoveAt, so 1 means the list is now
                            // empty. Example: with two helpers, one for OnValueChanged and one for
                            // OnError, removing the first keeps the connection point.
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        // With no match, the loop ends after helperCount steps and nothing
                        // changes.
                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// A helper added here carries only m_OnTargetValueChangedDelegate, so it can match only
        /// removals from this event.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged
        {
            add
            {
                lock (this)
                {
                    // Whichever event is subscribed first triggers Init; later adds to any event
                    // reuse the connection.
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    // Each subscription is a separate advise, so one handler added twice here
                    // holds two cookies and needs two removals.
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnTargetValueChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // A delegate subscribed to both OnValueChanged and this event is not found
                        // here through its OnValueChanged helper, because only this field is
                        // compared.
                        if ((tempSinkHelper.m_OnTargetValueChangedDelegate != null) && tempSinkHelper.m_OnTargetValueChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // The last helper left may belong to this event even if other events
                            // were used earlier. Once all are gone, the connection point is
                            // released and a later add reconnects.
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// Same pattern as the events above; the handler is stored in m_OnFinishedDelegate of its
        /// own helper.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnFinishedEventHandler OnFinished
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    // As in every add accessor, the field is set only after Advise has returned
                    // the cookie.
                    tempSinkHelper.m_OnFinishedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Removal stops at the first match, so the earliest added copy of a
                        // duplicated handler is the one unadvised and later copies stay.
                        if ((tempSinkHelper.m_OnFinishedDelegate != null) && tempSinkHelper.m_OnFinishedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            // Runs under the provider lock, so no add can slip in between the list
                            // change and the unregistration.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// OnControllableChanged shares the connection point, list and lock with every other event
        /// here.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnControllableChangedEventHandler OnControllableChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnControllableChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // A null value never matches, because the field is checked for null first
                        // and Equals(null) returns false, so removing null changes nothing.
                        if ((tempSinkHelper.m_OnControllableChangedDelegate != null) && tempSinkHelper.m_OnControllableChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // break leaves the loop right after RemoveAt, so the shifted indices
                            // and the stale helperCount are never used.
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// OnAbortableChanged helpers are matched only through m_OnAbortableChangedDelegate.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnAbortableChangedEventHandler OnAbortableChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnAbortableChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((tempSinkHelper.m_OnAbortableChangedDelegate != null) && tempSinkHelper.m_OnAbortableChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            // The helper is already out of the list; Unadvise uses the cookie
                            // saved when this helper was advised.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// This event and OnStateDisallowedChanged write different fields, so the same handler on
        /// both is tracked by two separate helpers.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnStateAllowedChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((tempSinkHelper.m_OnStateAllowedChangedDelegate != null) && tempSinkHelper.m_OnStateAllowedChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        // index only grows, so the loop covers positions 0 to helperCount - 1 of
                        // the list as it was when remove began.
                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// Mirrors OnStateAllowedChanged but stores the handler in
        /// m_OnStateDisallowedChangedDelegate.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnStateDisallowedChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    // Count is read once, and the loop never visits more entries than this.
                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((tempSinkHelper.m_OnStateDisallowedChangedDelegate != null) && tempSinkHelper.m_OnStateDisallowedChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // Example: if a single helper for this event is listed, helperCount is
                            // 1. After Unadvise the connection point is released and both fields
                            // become null.
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// OnError follows the same add and remove steps; its helpers carry only m_OnErrorDelegate.
        /// </summary>
        public event ISidewinderLensModeControlEvents_OnErrorEventHandler OnError
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    // The cookie returned here is the only link between this helper and its
                    // registration at the source.
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m_OnErrorDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // Only m_OnErrorDelegate is compared, so error handlers are removed
                        // independently of the other events.
                        if ((tempSinkHelper.m_OnErrorDelegate != null) && tempSinkHelper.m_OnErrorDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        // Running past the last index means this handler was not subscribed to
                        // OnError, and nothing is unadvised.
                        index++;
                    } while (index < helperCount);
                }
            }
        }

        /// <summary>
        /// The leading underscore is part of the event name, and the helper field is
        /// m__OnSynchronizedChangedDelegate with a double underscore.
        /// </summary>
        public event ISidewinderLensModeControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper = new ISidewinderLensModeControlEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    tempSinkHelper.m__OnSynchronizedChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    ISidewinderLensModeControlEvents_SinkHelper tempSinkHelper;
                    do
                    {
                        tempSinkHelper = (ISidewinderLensModeControlEvents_SinkHelper)m_aEventSinkHelpers[index];
                        // The last of the nine match checks; like the others, it compares only its
                        // own field.
                        if ((tempSinkHelper.m__OnSynchronizedChangedDelegate != null) && tempSinkHelper.m__OnSynchronizedChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                // Nulling the list makes later removes return early until an add
                                // calls Init again.
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        // Constructor.
        public ISidewinderLensModeControlEvents_EventProvider(Object objectToHook)
        {
            // The cast fails with InvalidCastException if the object is not a connection point
            // container. The object is kept for Init, which runs only on an add while unconnected.
            m_ConnectionPointContainer = (IConnectionPointContainer)objectToHook;
        }

        /// <summary>
        /// Unadvises every listed helper, whatever its event, under the same lock as add and
        /// remove.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Without a connection point there is nothing to release, so a second Dispose, or
                // one before any add, does nothing.
                if (m_ConnectionPoint != null)
                {
                    // Every cookie is unadvised before the connection point itself is released.
                    foreach (ISidewinderLensModeControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Once this block finishes, both fields are null, so a later add would
                    // reconnect through the retained container.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock, after the COM cleanup has finished.
            GC.SuppressFinalize(this);
        }
    }
}
