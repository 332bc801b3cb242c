/*
 * Bridges COM connection-point events from energy-filter objects to .NET delegates. Each event
 * provider keeps a weak reference to the COM object's connection point container. On the first
 * handler added, it looks up one connection point by interface identifier. Each added handler then
 * gets its own sink helper, which is advised on that connection point and keeps the returned
 * cookie. When the source raises an event it calls the matching method on every advised helper,
 * which invokes its stored delegate only if that slot is set. Removing the last helper, or calling
 * Dispose, unadvises, releases the connection point and resets the provider so a later add looks
 * it up again.
 */
namespace IOM
{
    internal sealed partial class IStaticEnergyShiftEvents_EventProvider : global::IOM.IStaticEnergyShiftEvents_Event, global::System.IDisposable
    {
        /// <summary>
        /// Holds the COM object passed to the constructor only weakly, so the provider does not by
        /// itself keep that object alive. Init reads Target each time it has to look up the
        /// connection point.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// One sink helper per added handler, in the order the handlers were added. It is null
        /// before the first add, after the last helper is removed and after Dispose, and the remove
        /// methods treat null as nothing subscribed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Null means no connection point is held, and the add methods take that as the cue to call
        /// Init. It is released with ReleaseComObject when the last helper is removed or on
        /// Dispose.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only from the add methods, while the provider lock is held and only when
        /// m_ConnectionPoint is null. It looks up the connection point for this provider's event
        /// interface and starts a new, empty helper list.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // These 16 bytes are the identifier passed as riid to FindConnectionPoint, which
            // selects which event interface this provider subscribes to. The Guid(byte[])
            // constructor requires exactly 16 bytes.
            global::System.Guid riid = new global::System.Guid(new byte[16]
            {
        251,
        153,
        149,
        112,
        57,
        233,
        70,
        72,
        142,
        88,
        87,
        147,
        193,
        180,
        31,
        16
            });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            // If FindConnectionPoint throws, neither field is set and the exception leaves the add
            // method after the finally releases the lock. Because m_ConnectionPoint stays null,
            // the next add tries the lookup again.
            m_ConnectionPoint = (global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            // The list is created right after the connection point is stored, so a connection
            // point found here comes with an empty list ready for the add that called Init.
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscribes a handler by giving it its own sink helper and its own advise connection,
        /// instead of sharing one sink among handlers. Example: adding two handlers makes two
        /// Advise calls, stores two cookies and adds two list entries.
        /// </summary>
        public void add_StaticEnergyShiftRangeChanged(global::IOM.IStaticEnergyShiftEvents_StaticEnergyShiftRangeChangedEventHandler handler)
        {
            // Monitor.Enter(this) takes the same lock Dispose takes with lock(this), so adds,
            // removes and Dispose on one provider run one at a time.
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // The first add, or the first add after the last removal or after Dispose, looks
                // the connection point up again through Init.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // A new helper starts with cookie 0 and every delegate slot null.
                global::IOM.IStaticEnergyShiftEvents_SinkHelper iStaticEnergyShiftEvents_SinkHelper = new global::IOM.IStaticEnergyShiftEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the helper is never added to the list, so remove and Dispose
                // never try to unadvise it. Between Advise and the delegate assignment below, an
                // incoming event finds a null slot and is skipped.
                m_ConnectionPoint.Advise(iStaticEnergyShiftEvents_SinkHelper, out pdwCookie);
                // The cookie identifies this one connection, so remove and Dispose can unadvise
                // exactly this helper.
                iStaticEnergyShiftEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Only the range-changed slot is filled. The source calls every event method on
                // this helper, but the null checks make the other two do nothing.
                iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftRangeChangedDelegate = handler;
                // Entries stay in add order, and remove searches them in that order.
                m_aEventSinkHelpers.Add(iStaticEnergyShiftEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Scans the helpers in add order and removes only the first one whose range-changed
        /// delegate equals handler. A handler added twice therefore needs two removes. If no helper
        /// matches, or nothing is subscribed, nothing changes.
        /// </summary>
        public void remove_StaticEnergyShiftRangeChanged(global::IOM.IStaticEnergyShiftEvents_StaticEnergyShiftRangeChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Null means never subscribed, the last helper already removed, or disposed. In
                // each case the call does nothing.
                if (m_aEventSinkHelpers != null)
                {
                    // count is read once, before any removal. The loop stops right after a
                    // removal, so this count is never used to index the shorter list.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    // A list can be empty while non-null, for example if Init succeeded but Advise
                    // then threw. In that case this test skips the loop.
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IStaticEnergyShiftEvents_SinkHelper iStaticEnergyShiftEvents_SinkHelper = (global::IOM.IStaticEnergyShiftEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Helpers created for the other two events hold null here and are
                            // passed over. The null check also avoids calling Equals on a null
                            // delegate.
                            if (iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftRangeChangedDelegate != null && iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftRangeChangedDelegate.Equals(handler))
                            {
                                // The helper is taken out of the list before Unadvise is called.
                                // If Unadvise throws, the helper is already gone from the list and
                                // the lock is still released by the finally.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iStaticEnergyShiftEvents_SinkHelper.m_dwCookie);
                                // count is the size before removal, so count > 1 means other
                                // helpers still use the connection point. Example: with 3 helpers,
                                // removing one leaves 2 and the loop breaks here; with 1 helper,
                                // the list is now empty and teardown follows.
                                if (count > 1)
                                {
                                    break;
                                }
                                // The last helper is gone, so the connection point is released and
                                // both fields are cleared. The next add then goes through Init
                                // again.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            // Moves to the next helper. The loop ends once all count entries are
                            // checked without a match.
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same steps as the range-changed add, but fills the StaticEnergyShiftChanged
        /// slot. The helper made here reacts only to that event.
        /// </summary>
        public void add_StaticEnergyShiftChanged(global::IOM.IStaticEnergyShiftEvents_StaticEnergyShiftChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                // Shares the same lazily found connection point and helper list with the other two
                // events of this interface.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IStaticEnergyShiftEvents_SinkHelper iStaticEnergyShiftEvents_SinkHelper = new global::IOM.IStaticEnergyShiftEvents_SinkHelper();
                int pdwCookie = 0;
                // Each handler gets a separate Advise, so the source delivers one call per
                // subscribed helper.
                m_ConnectionPoint.Advise(iStaticEnergyShiftEvents_SinkHelper, out pdwCookie);
                iStaticEnergyShiftEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Set after the cookie is stored, and after Advise has succeeded.
                iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iStaticEnergyShiftEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Works like the range-changed remove but matches on the changed-event slot. count
        /// includes helpers for all three events, so the connection point is kept while any of them
        /// remain. Example: one changed helper plus one settled helper gives count 2, so removing
        /// the changed one breaks and keeps the connection.
        /// </summary>
        public void remove_StaticEnergyShiftChanged(global::IOM.IStaticEnergyShiftEvents_StaticEnergyShiftChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IStaticEnergyShiftEvents_SinkHelper iStaticEnergyShiftEvents_SinkHelper = (global::IOM.IStaticEnergyShiftEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Only helpers created by add_StaticEnergyShiftChanged can match here.
                            if (iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftChangedDelegate != null && iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise uses the cookie that Advise returned for this helper.
                                m_ConnectionPoint.Unadvise(iStaticEnergyShiftEvents_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Reached only when this removal emptied the list, meaning no
                                // handler for any of the three events remains.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Follows the same subscription steps, filling the StaticEnergyShiftSettled slot of a new
        /// helper.
        /// </summary>
        public void add_StaticEnergyShiftSettled(global::IOM.IStaticEnergyShiftEvents_StaticEnergyShiftSettledEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IStaticEnergyShiftEvents_SinkHelper iStaticEnergyShiftEvents_SinkHelper = new global::IOM.IStaticEnergyShiftEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iStaticEnergyShiftEvents_SinkHelper, out pdwCookie);
                iStaticEnergyShiftEvents_SinkHelper.m_dwCookie = pdwCookie;
                // Only the settled slot is set, so this helper ignores range and change
                // notifications.
                iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftSettledDelegate = handler;
                m_aEventSinkHelpers.Add(iStaticEnergyShiftEvents_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose settled delegate equals handler. Tears down the
        /// connection point only when that helper was the last entry of any event kind.
        /// </summary>
        public void remove_StaticEnergyShiftSettled(global::IOM.IStaticEnergyShiftEvents_StaticEnergyShiftSettledEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IStaticEnergyShiftEvents_SinkHelper iStaticEnergyShiftEvents_SinkHelper = (global::IOM.IStaticEnergyShiftEvents_SinkHelper)m_aEventSinkHelpers[index];
                            // Delegate equality compares target and method, so an equal delegate
                            // instance created separately also matches.
                            if (iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftSettledDelegate != null && iStaticEnergyShiftEvents_SinkHelper.m_StaticEnergyShiftSettledDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iStaticEnergyShiftEvents_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                // Clearing both fields makes later removes no-ops and makes the
                                // next add call Init.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores only a weak reference and makes no COM call. The cast throws InvalidCastException
        /// if RCWIn does not implement IConnectionPointContainer, so such a provider is never
        /// created.
        /// </summary>
        public IStaticEnergyShiftEvents_EventProvider(object RCWIn)
        {
            m_wkConnectionPointContainer = new global::System.WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWIn, trackResurrection: false);
        }

        /// <summary>
        /// Unadvises every remaining helper, releases the connection point and clears both fields,
        /// under the same lock as add and remove. A second call finds m_ConnectionPoint null and
        /// only suppresses finalization again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Helpers for all three events share one connection point but each has its own
                    // cookie, so each one is unadvised separately.
                    foreach (global::IOM.IStaticEnergyShiftEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Released only after every cookie is unadvised, because Unadvise needs the
                    // connection point.
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and whether or not anything was subscribed.
            global::System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// The object a slit-events connection point calls back on. FHidden marks it hidden in the type
    /// library, and ClassInterfaceType.None means COM sees only the implemented event interface,
    /// with no class interface generated.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IEnergyFilterSlitEvents3_SinkHelper : global::IOM.IEnergyFilterSlitEvents3
    {
        /// <summary>
        /// Each helper has one of these four slots set, by the provider add method that created it.
        /// The other three stay null.
        /// </summary>
        public global::IOM.IEnergyFilterSlitEvents3_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;

        public global::IOM.IEnergyFilterSlitEvents3_WidthChangedEventHandler m_WidthChangedDelegate;

        public global::IOM.IEnergyFilterSlitEvents3_CenterChangedEventHandler m_CenterChangedDelegate;

        public global::IOM.IEnergyFilterSlitEvents3_AvailabilityChangedEventHandler m_AvailabilityChangedDelegate;

        /// <summary>
        /// Cookie returned by Advise. It stays 0 until the provider stores it, and remove and
        /// Dispose pass it to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The COM source calls this on every advised helper. It forwards the flag only when this
        /// helper was created for insertion-state changes, and otherwise does nothing.
        /// </summary>
        public void InsertionStateChanged(bool insertionEnabled)
        {
            if (m_InsertionStateChangedDelegate != null)
            {
                m_InsertionStateChangedDelegate(insertionEnabled);
            }
        }

        /// <summary>
        /// Forwards the width only if this helper holds a width handler.
        /// </summary>
        public void WidthChanged(double width)
        {
            if (m_WidthChangedDelegate != null)
            {
                m_WidthChangedDelegate(width);
            }
        }

        /// <summary>
        /// Forwards the center value only if this helper holds a center handler.
        /// </summary>
        public void CenterChanged(double center)
        {
            if (m_CenterChangedDelegate != null)
            {
                m_CenterChangedDelegate(center);
            }
        }

        /// <summary>
        /// Forwards the availability flag only if this helper holds an availability handler.
        /// </summary>
        public void AvailabilityChanged(bool isAvailable)
        {
            if (m_AvailabilityChangedDelegate != null)
            {
                m_AvailabilityChangedDelegate(isAvailable);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The assignments set the same
        /// values the fields would have by default.
        /// </summary>
        internal IEnergyFilterSlitEvents3_SinkHelper()
        {
            m_dwCookie = 0;
            m_InsertionStateChangedDelegate = null;
            m_WidthChangedDelegate = null;
            m_CenterChangedDelegate = null;
            m_AvailabilityChangedDelegate = null;
        }
    }
    internal sealed partial class IEnergyFilterSlitEvents3_EventProvider : global::IOM.IEnergyFilterSlitEvents3_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak hold on the COM object given to the constructor, so it is not kept alive by this
        /// provider alone.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Helpers for all four slit events in add order. Null whenever nothing is subscribed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Non-null only while at least one helper may be advised. Cleared together with the list.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called by the add methods under the lock when no connection point is held. It looks up
        /// this interface's connection point and starts an empty list.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // The 16-byte identifier of the event interface passed to FindConnectionPoint. The
            // Guid constructor requires exactly 16 bytes.
            global::System.Guid riid = new global::System.Guid(new byte[16]
            {
        111,
        150,
        71,
        233,
        218,
        50,
        14,
        72,
        130,
        113,
        19,
        166,
        199,
        27,
        108,
        126
            });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            // On a lookup exception this line is never reached, so m_ConnectionPoint stays null
            // and the next add retries.
            m_ConnectionPoint = (global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Creates and advises a dedicated helper whose insertion-state slot holds handler. The
        /// first add on an idle provider calls Init first.
        /// </summary>
        public void add_InsertionStateChanged(global::IOM.IEnergyFilterSlitEvents3_InsertionStateChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = new global::IOM.IEnergyFilterSlitEvents3_SinkHelper();
                int pdwCookie = 0;
                // A failed Advise leaves the list unchanged, so no unadvised helper is ever
                // recorded.
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents3_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents3_SinkHelper.m_InsertionStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents3_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper holding an equal insertion-state delegate. Nothing happens if
        /// the list is null or no helper matches.
        /// </summary>
        public void remove_InsertionStateChanged(global::IOM.IEnergyFilterSlitEvents3_InsertionStateChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = (global::IOM.IEnergyFilterSlitEvents3_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents3_SinkHelper.m_InsertionStateChangedDelegate != null && iEnergyFilterSlitEvents3_SinkHelper.m_InsertionStateChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie);
                                // count was read before RemoveAt. Example: width and center
                                // helpers subscribed gives count 2, so removing the center one
                                // keeps the connection, and later removing width with count 1
                                // releases it.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Runs only when the removed helper was the sole entry. Afterwards
                                // the provider is back in its initial state.
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a width handler through its own helper and cookie.
        /// </summary>
        public void add_WidthChanged(global::IOM.IEnergyFilterSlitEvents3_WidthChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = new global::IOM.IEnergyFilterSlitEvents3_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents3_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents3_SinkHelper.m_WidthChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents3_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches only helpers whose width slot equals handler. Helpers for the other three events
        /// are skipped.
        /// </summary>
        public void remove_WidthChanged(global::IOM.IEnergyFilterSlitEvents3_WidthChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = (global::IOM.IEnergyFilterSlitEvents3_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents3_SinkHelper.m_WidthChangedDelegate != null && iEnergyFilterSlitEvents3_SinkHelper.m_WidthChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a center handler through its own helper and cookie.
        /// </summary>
        public void add_CenterChanged(global::IOM.IEnergyFilterSlitEvents3_CenterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = new global::IOM.IEnergyFilterSlitEvents3_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents3_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents3_SinkHelper.m_CenterChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents3_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes only one matching center helper per call, even if the same handler was added
        /// more than once.
        /// </summary>
        public void remove_CenterChanged(global::IOM.IEnergyFilterSlitEvents3_CenterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = (global::IOM.IEnergyFilterSlitEvents3_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents3_SinkHelper.m_CenterChangedDelegate != null && iEnergyFilterSlitEvents3_SinkHelper.m_CenterChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes an availability handler. This is the one event the version-2 slit interface
        /// below does not have.
        /// </summary>
        public void add_AvailabilityChanged(global::IOM.IEnergyFilterSlitEvents3_AvailabilityChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = new global::IOM.IEnergyFilterSlitEvents3_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents3_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents3_SinkHelper.m_AvailabilityChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents3_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper with an equal availability delegate. The connection point
        /// survives while helpers for any other slit event remain.
        /// </summary>
        public void remove_AvailabilityChanged(global::IOM.IEnergyFilterSlitEvents3_AvailabilityChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents3_SinkHelper iEnergyFilterSlitEvents3_SinkHelper = (global::IOM.IEnergyFilterSlitEvents3_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents3_SinkHelper.m_AvailabilityChangedDelegate != null && iEnergyFilterSlitEvents3_SinkHelper.m_AvailabilityChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents3_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps the RCW only weakly and contacts no connection point until the first add. A
        /// non-container object makes the cast throw.
        /// </summary>
        public IEnergyFilterSlitEvents3_EventProvider(object RCWIn)
        {
            m_wkConnectionPointContainer = new global::System.WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWIn, trackResurrection: false);
        }

        /// <summary>
        /// Unadvises each stored cookie, releases the connection point and clears both fields,
        /// holding the same lock as add and remove. Nothing is unadvised if no connection point is
        /// held.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // One Unadvise per helper, because each add made its own Advise.
                    foreach (global::IOM.IEnergyFilterSlitEvents3_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            global::System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Callback object for the three-event slit interface. It is hidden in the type library, and
    /// COM reaches it only through the implemented event interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IEnergyFilterSlitEvents2_SinkHelper : global::IOM.IEnergyFilterSlitEvents2
    {
        /// <summary>
        /// Set by add_InsertionStateChanged. Null in helpers made for width or center.
        /// </summary>
        public global::IOM.IEnergyFilterSlitEvents2_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;

        public global::IOM.IEnergyFilterSlitEvents2_WidthChangedEventHandler m_WidthChangedDelegate;

        public global::IOM.IEnergyFilterSlitEvents2_CenterChangedEventHandler m_CenterChangedDelegate;

        /// <summary>
        /// Advise cookie. It is 0 until the provider stores it after a successful Advise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Invoked by the COM source on every advised helper. It calls the handler only if this
        /// helper holds one for this event.
        /// </summary>
        public void InsertionStateChanged(bool insertionEnabled)
        {
            if (m_InsertionStateChangedDelegate != null)
            {
                m_InsertionStateChangedDelegate(insertionEnabled);
            }
        }

        /// <summary>
        /// No-op unless this helper was made for width changes.
        /// </summary>
        public void WidthChanged(double width)
        {
            if (m_WidthChangedDelegate != null)
            {
                m_WidthChangedDelegate(width);
            }
        }

        /// <summary>
        /// No-op unless this helper was made for center changes.
        /// </summary>
        public void CenterChanged(double center)
        {
            if (m_CenterChangedDelegate != null)
            {
                m_CenterChangedDelegate(center);
            }
        }

        /// <summary>
        /// Only providers in this assembly construct helpers. The explicit assignments equal the
        /// defaults.
        /// </summary>
        internal IEnergyFilterSlitEvents2_SinkHelper()
        {
            m_dwCookie = 0;
            m_InsertionStateChangedDelegate = null;
            m_WidthChangedDelegate = null;
            m_CenterChangedDelegate = null;
        }
    }
    internal sealed partial class IEnergyFilterSlitEvents2_EventProvider : global::IOM.IEnergyFilterSlitEvents2_Event, global::System.IDisposable
    {
        /// <summary>
        /// Weak reference to the container, read by Init whenever the connection point must be
        /// found.
        /// </summary>
        private global::System.WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Helpers for insertion, width and center handlers in add order. Null when nothing is
        /// subscribed.
        /// </summary>
        private global::System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Shared by all helpers of this provider. Null triggers Init on the next add.
        /// </summary>
        private global::System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for this provider's interface and resets the helper list.
        /// Called only under the lock when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            global::System.Runtime.InteropServices.ComTypes.IConnectionPoint ppCP = null;
            // Identifier passed to FindConnectionPoint for this interface.
            global::System.Guid riid = new global::System.Guid(new byte[16]
            {
        145,
        151,
        171,
        242,
        100,
        16,
        195,
        72,
        183,
        54,
        41,
        173,
        10,
        62,
        12,
        95
            });
            ((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref riid, out ppCP);
            m_ConnectionPoint = (global::System.Runtime.InteropServices.ComTypes.IConnectionPoint)ppCP;
            m_aEventSinkHelpers = new global::System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds an insertion-state handler on its own advise connection, calling Init first if the
        /// provider is idle.
        /// </summary>
        public void add_InsertionStateChanged(global::IOM.IEnergyFilterSlitEvents2_InsertionStateChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents2_SinkHelper iEnergyFilterSlitEvents2_SinkHelper = new global::IOM.IEnergyFilterSlitEvents2_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents2_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents2_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents2_SinkHelper.m_InsertionStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents2_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first matching insertion-state helper. When it was the last entry, it also
        /// releases the connection point.
        /// </summary>
        public void remove_InsertionStateChanged(global::IOM.IEnergyFilterSlitEvents2_InsertionStateChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents2_SinkHelper iEnergyFilterSlitEvents2_SinkHelper = (global::IOM.IEnergyFilterSlitEvents2_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents2_SinkHelper.m_InsertionStateChangedDelegate != null && iEnergyFilterSlitEvents2_SinkHelper.m_InsertionStateChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents2_SinkHelper.m_dwCookie);
                                // count > 1 means at least one helper, of any of the three events,
                                // is still advised.
                                if (count > 1)
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a width handler through a new helper and cookie.
        /// </summary>
        public void add_WidthChanged(global::IOM.IEnergyFilterSlitEvents2_WidthChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents2_SinkHelper iEnergyFilterSlitEvents2_SinkHelper = new global::IOM.IEnergyFilterSlitEvents2_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents2_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents2_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents2_SinkHelper.m_WidthChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents2_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scan-and-remove as the insertion-state remove, keyed on the width slot.
        /// </summary>
        public void remove_WidthChanged(global::IOM.IEnergyFilterSlitEvents2_WidthChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents2_SinkHelper iEnergyFilterSlitEvents2_SinkHelper = (global::IOM.IEnergyFilterSlitEvents2_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents2_SinkHelper.m_WidthChangedDelegate != null && iEnergyFilterSlitEvents2_SinkHelper.m_WidthChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents2_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a center handler through a new helper and cookie.
        /// </summary>
        public void add_CenterChanged(global::IOM.IEnergyFilterSlitEvents2_CenterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                global::IOM.IEnergyFilterSlitEvents2_SinkHelper iEnergyFilterSlitEvents2_SinkHelper = new global::IOM.IEnergyFilterSlitEvents2_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(iEnergyFilterSlitEvents2_SinkHelper, out pdwCookie);
                iEnergyFilterSlitEvents2_SinkHelper.m_dwCookie = pdwCookie;
                iEnergyFilterSlitEvents2_SinkHelper.m_CenterChangedDelegate = handler;
                m_aEventSinkHelpers.Add(iEnergyFilterSlitEvents2_SinkHelper);
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper with an equal center delegate. Example: a single center helper
        /// gives count 1, so its removal releases the connection point and nulls both fields.
        /// </summary>
        public void remove_CenterChanged(global::IOM.IEnergyFilterSlitEvents2_CenterChangedEventHandler handler)
        {
            global::System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (index < count)
                    {
                        while (true)
                        {
                            global::IOM.IEnergyFilterSlitEvents2_SinkHelper iEnergyFilterSlitEvents2_SinkHelper = (global::IOM.IEnergyFilterSlitEvents2_SinkHelper)m_aEventSinkHelpers[index];
                            if (iEnergyFilterSlitEvents2_SinkHelper.m_CenterChangedDelegate != null && iEnergyFilterSlitEvents2_SinkHelper.m_CenterChangedDelegate.Equals(handler))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(iEnergyFilterSlitEvents2_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
                            index++;
                            if (index >= count)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            finally
            {
                global::System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Stores the container weakly. The cast rejects objects that are not connection point
        /// containers.
        /// </summary>
        public IEnergyFilterSlitEvents2_EventProvider(object RCWIn)
        {
            m_wkConnectionPointContainer = new global::System.WeakReference((global::System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCWIn, trackResurrection: false);
        }

        /// <summary>
        /// Tears down every remaining subscription under the lock. It does nothing to COM if none
        /// exist.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each helper's own cookie is unadvised before the shared connection point is
                    // released.
                    foreach (global::IOM.IEnergyFilterSlitEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    global::System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            global::System.GC.SuppressFinalize(this);
        }
    }
    /// <summary>
    /// Callback object for the drift-tube setting events interface, hidden in the type library and
    /// exposed to COM only through that interface.
    /// </summary>
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IEnergyFilterDriftTubeSettingEvents2_SinkHelper : global::IOM.IEnergyFilterDriftTubeSettingEvents2
    {
        /// <summary>
        /// The only delegate slot, so any helper given a handler reacts to every call of
        /// ValueChanged.
        /// </summary>
        public global::IOM.IEnergyFilterDriftTubeSettingEvents2_ValueChangedEventHandler m_ValueChangedDelegate;

        /// <summary>
        /// Advise cookie, 0 until one is assigned.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards the new value to the stored delegate, and does nothing while the slot is null.
        /// </summary>
        public void ValueChanged(double value)
        {
            if (m_ValueChangedDelegate != null)
            {
                m_ValueChangedDelegate(value);
            }
        }

        /// <summary>
        /// Internal construction. The fields start at their default values.
        /// </summary>
        internal IEnergyFilterDriftTubeSettingEvents2_SinkHelper()
        {
            m_dwCookie = 0;
            m_ValueChangedDelegate = null;
        }
    }
}
