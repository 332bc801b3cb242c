/*
 * Bridges COM connection-point events from monochromator objects to .NET delegates. Each event
 * provider holds its source object weakly and, on the first subscription, asks it for the
 * connection point of one outgoing event interface. Every add call then creates a fresh sink
 * helper, advises it, stores the returned cookie and keeps the helper in a list. A remove call
 * unadvises the first helper bound to an equal delegate, and once the list is empty it releases
 * the connection point, so the next add looks it up again. Dispose unadvises all remaining
 * helpers, and the sink helpers forward each COM callback to the delegate stored for that event,
 * if any.
 */
#define NP__WINXP
#define NP__VISTA
#define NP__WIN7
#define NP__WIN8
#define NP__WIN10
#define NP__XP
#define NP__GENERIC_10_0_15063_0
#define NP__GENERIC_10_0_16299_0
#define NP__GENERIC_10_0_17134_0
#define NP__GENERIC_10_0_17763_0
#define NP__GENERIC_10_0_18362_0
#define NP__GENERIC_10_0_18363_0
#define NP__GENERIC_10_0_19041_0
#define NP__GENERIC_10_0_19042_0
#define NP__GENERIC_10_0_19043_0
#define NP__GENERIC_10_0_19044_0
#define NP__GENERIC_10_0_19045_0
namespace IomMonochromatorRCW
{
    using System;
    using System.Runtime.InteropServices;

    using System.Runtime.InteropServices.ComTypes;



    internal sealed partial class  IMonochromatorShiftlessCorrectionSettingsEvents_EventProvider : IMonochromatorShiftlessCorrectionSettingsEvents_Event, IDisposable
    {
        /// <summary>
        /// Weak so the provider does not keep the COM source alive. Init reads its Target, so the
        /// source must still be reachable when the first handler is added.
        /// </summary>
        private WeakReference                           m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful add call, in subscription order. It is null before the
        /// first add and again after the last remove or after Dispose.
        /// </summary>
        private System.Collections.ArrayList            m_aEventSinkHelpers;
        /// <summary>
        /// Also serves as the initialized flag: add methods run Init whenever it is null, and
        /// remove and Dispose set it back to null when they release it.
        /// </summary>
        private IConnectionPoint                        m_ConnectionPoint;

        /// <summary>
        /// Called only under the lock, from an add method, when no connection point is held. It
        /// fetches the connection point and starts an empty helper list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // These 16 bytes, read by the Guid(byte[]) constructor, form the interface identifier
            // of the outgoing event interface. FindConnectionPoint takes it by ref because the COM
            // signature requires that.
            Guid CLSID_IMonochromatorShiftlessCorrectionSettingsEvents = new Guid(new byte[] {
                0x48, 0xAE, 0x18, 0x60, 0xC9, 0xFD, 0x42, 0x4E, 0xAD, 0xFD, 0xE5, 0x3B, 0x83, 0x50, 0x27, 0x7A });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref CLSID_IMonochromatorShiftlessCorrectionSettingsEvents, out tmp);
            // Assigned only after FindConnectionPoint returns, so a lookup that throws leaves the
            // provider uninitialized and the next add tries again.
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }


        /// <summary>
        /// Subscribes a handler by giving it a sink helper of its own. Adding the same handler
        /// twice advises two helpers, so it runs twice per event and must be removed twice.
        /// </summary>
        public void add_CorrectionFactorStigmatorXChanged(IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorXChangedEventHandler handler)
        {
            // Serializes subscription changes with remove and Dispose, which read and reset the
            // same three fields.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper helper = new IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper();
                int cookie = 0;
                // Registers the helper with the COM source. The cookie returned identifies this
                // one advise and is the key Unadvise needs later.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is set after Advise, so an event arriving in between reaches a
                // helper whose delegate is still null, and the helper's null check drops it.
                helper.m_CorrectionFactorStigmatorXChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Unsubscribes at most one helper: the first, in subscription order, whose delegate for
        /// this event equals the handler. A handler that was never added, or a call after Dispose
        /// when the list is null, changes nothing.
        /// </summary>
        public void remove_CorrectionFactorStigmatorXChanged(IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorXChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    // The count is read before RemoveAt shrinks the list. The loop breaks right
                    // after a removal, so the outdated bound is never used after that point.
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper helper = (IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        // Delegate equality compares target and method, so a separately created
                        // but equal delegate still matches. Helpers added for other events of this
                        // interface have null here and are skipped.
                        if (helper.m_CorrectionFactorStigmatorXChangedDelegate != null && helper.m_CorrectionFactorStigmatorXChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // cnt is the size before removal, so 1 means the list is now empty.
                            // Example: with two handlers added, the first removal sees cnt 2 and
                            // keeps the connection point. The second sees cnt 1, releases the
                            // connection point and nulls both fields, and the next add calls Init
                            // again.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Same steps as the X subscription; the only difference is which delegate field is filled
        /// on the new helper.
        /// </summary>
        public void add_CorrectionFactorStigmatorYChanged(IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorYChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper helper = new IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Each helper carries exactly one delegate: the one for the event it was added
                // for.
                helper.m_CorrectionFactorStigmatorYChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Helpers created for the X or focus events have a null Y delegate and never match here.
        /// </summary>
        public void remove_CorrectionFactorStigmatorYChanged(IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorStigmatorYChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper helper = (IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_CorrectionFactorStigmatorYChangedDelegate != null && helper.m_CorrectionFactorStigmatorYChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            // Unadvise runs after RemoveAt. If it throws, the helper has already
                            // left the list, so Dispose will not unadvise it again.
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Focus subscriptions share one connection point and one helper list with the two
        /// stigmator events of this provider.
        /// </summary>
        public void add_CorrectionFactorFocusChanged(IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorFocusChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper helper = new IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CorrectionFactorFocusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// The shared list is searched as a whole, so the cnt == 1 release below depends on how
        /// many helpers exist for all three events together.
        /// </summary>
        public void remove_CorrectionFactorFocusChanged(IMonochromatorShiftlessCorrectionSettingsEvents_CorrectionFactorFocusChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper helper = (IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_CorrectionFactorFocusChangedDelegate != null && helper.m_CorrectionFactorFocusChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The connection point is released only when this was the last helper
                            // for any event on this provider.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Constructor
        public IMonochromatorShiftlessCorrectionSettingsEvents_EventProvider(object container)
        {
            // On a COM object the cast performs QueryInterface, so a source that is not a
            // connection point container fails here, at construction, and not at the first add. No
            // connection point is fetched yet.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container);
        }

        /// <summary>
        /// Unadvises every remaining helper with its own cookie, then releases the connection point
        /// and clears the state, just as the last remove does. A second call finds the connection
        /// point null and only suppresses finalization again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Enumerating the list directly is fine because nothing inside the loop
                    // changes it.
                    foreach (IMonochromatorShiftlessCorrectionSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // Drops the wrapper's reference to the connection point. With the fields
                    // nulled, a later add would start over through Init.
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock because it touches none of the shared fields.
            GC.SuppressFinalize(this);
        }
    }



    /// <summary>
    /// Hidden from type-library browsing, and no class interface is generated, so COM reaches this
    /// object only through the event interface it implements, which is the interface Advise hands
    /// it to.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMonochromatorOutputsEvents_SinkHelper : IMonochromatorOutputsEvents
    {
        /// <summary>
        /// Public so the provider can fill them in after construction. A helper created by a
        /// provider in this code has exactly one of these set.
        /// </summary>
        public IMonochromatorOutputsEvents_CoilCurrentChangedEventHandler m_CoilCurrentChangedDelegate;
        public IMonochromatorOutputsEvents_MainDeflectionChangedEventHandler m_MainDeflectionChangedDelegate;
        public IMonochromatorOutputsEvents_DeflectionYChangedEventHandler m_DeflectionYChangedDelegate;
        public IMonochromatorOutputsEvents_StigmatorXChangedEventHandler m_StigmatorXChangedDelegate;
        public IMonochromatorOutputsEvents_StigmatorYChangedEventHandler m_StigmatorYChangedDelegate;

        /// <summary>
        /// Holds the cookie from Advise, zero until the provider stores it. remove and Dispose pass
        /// it back to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the COM source. Every advised helper of this interface receives every event,
        /// so with helpers for three different events, each CoilCurrentChanged call reaches all
        /// three, and only the helper holding this delegate forwards it.
        /// </summary>
        public void CoilCurrentChanged(double Current)
        {
            if (m_CoilCurrentChangedDelegate != null)
                m_CoilCurrentChangedDelegate(Current);
        }


        /// <summary>
        /// Null check as above: helpers added for coil current or stigmator events ignore this
        /// callback.
        /// </summary>
        public void MainDeflectionChanged(double Deflection)
        {
            if (m_MainDeflectionChangedDelegate != null)
                m_MainDeflectionChangedDelegate(Deflection);
        }


        public void DeflectionYChanged(double Deflection)
        {
            if (m_DeflectionYChangedDelegate != null)
                m_DeflectionYChangedDelegate(Deflection);
        }


        /// <summary>
        /// The stigmator callbacks also name their argument Deflection; the double is passed
        /// through unchanged.
        /// </summary>
        public void StigmatorXChanged(double Deflection)
        {
            if (m_StigmatorXChangedDelegate != null)
                m_StigmatorXChangedDelegate(Deflection);
        }


        public void StigmatorYChanged(double Deflection)
        {
            if (m_StigmatorYChangedDelegate != null)
                m_StigmatorYChangedDelegate(Deflection);
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. The explicit resets give the
        /// same values as the field defaults.
        /// </summary>
        internal IMonochromatorOutputsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CoilCurrentChangedDelegate = null;
            m_MainDeflectionChangedDelegate = null;
            m_DeflectionYChangedDelegate = null;
            m_StigmatorXChangedDelegate = null;
            m_StigmatorYChangedDelegate = null;
        }

    }


    internal sealed partial class IMonochromatorOutputsEvents_EventProvider : IMonochromatorOutputsEvents_Event, IDisposable
    {
        /// <summary>
        /// These play the same roles as in the correction-settings provider, but for the outputs
        /// event interface and its five events.
        /// </summary>
        private WeakReference                    m_wkConnectionPointContainer;
        private System.Collections.ArrayList     m_aEventSinkHelpers;
        private IConnectionPoint                 m_ConnectionPoint;

        /// <summary>
        /// Fetches the single connection point that all five output events share.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Interface identifier bytes for the outputs event interface, passed to
            // FindConnectionPoint like the bytes in the other providers.
            Guid CLSID_IMonochromatorOutputsEvents = new Guid(new byte[] {
                0x3D, 0x84, 0x8D, 0xB6, 0xA2, 0x27, 0x2C, 0x4E, 0x8E, 0xEB, 0xC1, 0x1B, 0x61, 0xB4, 0x45, 0x96 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref CLSID_IMonochromatorOutputsEvents, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }


        /// <summary>
        /// Each output subscription advises its own helper on the whole interface. So N
        /// subscriptions mean N advises, and every source event is delivered N times, with only the
        /// matching helpers forwarding it.
        /// </summary>
        public void add_CoilCurrentChanged(IMonochromatorOutputsEvents_CoilCurrentChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorOutputsEvents_SinkHelper helper = new IMonochromatorOutputsEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never added and the provider keeps the
                // connection point it already had.
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_CoilCurrentChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Searches across helpers for all five output events, in the order they were added.
        /// </summary>
        public void remove_CoilCurrentChanged(IMonochromatorOutputsEvents_CoilCurrentChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorOutputsEvents_SinkHelper helper = (IMonochromatorOutputsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        // Example: handlers A and B are both added for coil current, then B is
                        // removed. Index 0 holds A and does not match, index 1 holds B and is
                        // removed, and since cnt was 2 the connection point stays.
                        if (helper.m_CoilCurrentChangedDelegate != null && helper.m_CoilCurrentChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Only when the removed helper was the last one for any of the five
                            // events is the connection point released.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Main deflection subscriptions go into the same list as the other output events.
        /// </summary>
        public void add_MainDeflectionChanged(IMonochromatorOutputsEvents_MainDeflectionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorOutputsEvents_SinkHelper helper = new IMonochromatorOutputsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MainDeflectionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Only the main deflection delegate field is compared here, so helpers for other output
        /// events are left alone.
        /// </summary>
        public void remove_MainDeflectionChanged(IMonochromatorOutputsEvents_MainDeflectionChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorOutputsEvents_SinkHelper helper = (IMonochromatorOutputsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_MainDeflectionChangedDelegate != null && helper.m_MainDeflectionChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Adds a helper whose only filled field is the Y deflection delegate.
        /// </summary>
        public void add_DeflectionYChanged(IMonochromatorOutputsEvents_DeflectionYChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorOutputsEvents_SinkHelper helper = new IMonochromatorOutputsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DeflectionYChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Removing one of two identical Y deflection subscriptions leaves the other advised,
        /// because the loop stops at the first match.
        /// </summary>
        public void remove_DeflectionYChanged(IMonochromatorOutputsEvents_DeflectionYChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorOutputsEvents_SinkHelper helper = (IMonochromatorOutputsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_DeflectionYChangedDelegate != null && helper.m_DeflectionYChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Adds a helper whose only filled field is the stigmator X delegate.
        /// </summary>
        public void add_StigmatorXChanged(IMonochromatorOutputsEvents_StigmatorXChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorOutputsEvents_SinkHelper helper = new IMonochromatorOutputsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StigmatorXChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Matches on the stigmator X field only; helpers subscribed for stigmator Y are skipped.
        /// </summary>
        public void remove_StigmatorXChanged(IMonochromatorOutputsEvents_StigmatorXChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorOutputsEvents_SinkHelper helper = (IMonochromatorOutputsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_StigmatorXChangedDelegate != null && helper.m_StigmatorXChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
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
        /// Adds a helper whose only filled field is the stigmator Y delegate.
        /// </summary>
        public void add_StigmatorYChanged(IMonochromatorOutputsEvents_StigmatorYChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorOutputsEvents_SinkHelper helper = new IMonochromatorOutputsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_StigmatorYChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// The final release also covers helpers for the other output events, because the count is
        /// for the whole list.
        /// </summary>
        public void remove_StigmatorYChanged(IMonochromatorOutputsEvents_StigmatorYChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorOutputsEvents_SinkHelper helper = (IMonochromatorOutputsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_StigmatorYChangedDelegate != null && helper.m_StigmatorYChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Constructor
        public IMonochromatorOutputsEvents_EventProvider(object container)
        {
            // The container is held weakly, just as in the other providers; nothing is advised
            // until the first add.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container);
        }

        /// <summary>
        /// Unadvises each helper, whatever output event it serves, before releasing the shared
        /// connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each cookie is passed back exactly once, here or in a remove, because
                    // removed helpers are no longer in the list.
                    foreach (IMonochromatorOutputsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock because no shared field is touched.
            GC.SuppressFinalize(this);
        }
    }



    /// <summary>
    /// Sink for the alignments event interface, which has a single event carrying an enumerated
    /// wobbler state.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMonochromatorAlignmentsEvents_SinkHelper : IMonochromatorAlignmentsEvents
    {
        /// <summary>
        /// Set by the provider's add method after Advise, and null until then.
        /// </summary>
        public IMonochromatorAlignmentsEvents_SlitWobblerStateChangedEventHandler m_SlitWobblerStateChangedDelegate;

        /// <summary>
        /// Cookie from Advise, used by remove and Dispose to unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Passes the enumerated state through as received; the helper does not check its value.
        /// </summary>
        public void SlitWobblerStateChanged(enSlitWobblerState state)
        {
            if (m_SlitWobblerStateChangedDelegate != null)
                m_SlitWobblerStateChangedDelegate(state);
        }

        /// <summary>
        /// Starts with no cookie and no delegate; the provider fills in both.
        /// </summary>
        internal IMonochromatorAlignmentsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_SlitWobblerStateChangedDelegate = null;
        }

    }


    internal sealed partial class IMonochromatorAlignmentsEvents_EventProvider : IMonochromatorAlignmentsEvents_Event, IDisposable
    {
        /// <summary>
        /// Same three-field state as in the other providers, here for the alignments event
        /// interface.
        /// </summary>
        private WeakReference                      m_wkConnectionPointContainer;
        private System.Collections.ArrayList       m_aEventSinkHelpers;
        private IConnectionPoint                   m_ConnectionPoint;

        /// <summary>
        /// Fetches the connection point for the alignments event interface the first time a handler
        /// is added.
        /// </summary>
        private void Init()
        {
            IConnectionPoint tmp = null;
            // Interface identifier bytes for the alignments event interface.
            Guid CLSID_IMonochromatorAlignmentsEvents = new Guid(new byte[] {
                0xBA, 0x64, 0x4E, 0x09, 0x21, 0x09, 0x18, 0x4D, 0x91, 0x5D, 0x40, 0x7F, 0x3C, 0x31, 0xB6, 0x0E });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref CLSID_IMonochromatorAlignmentsEvents, out tmp);
            m_ConnectionPoint = tmp;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }


        /// <summary>
        /// Every call advises a new helper, even for a handler that is already subscribed.
        /// </summary>
        public void add_SlitWobblerStateChanged(IMonochromatorAlignmentsEvents_SlitWobblerStateChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
                IMonochromatorAlignmentsEvents_SinkHelper helper = new IMonochromatorAlignmentsEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_SlitWobblerStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }


        /// <summary>
        /// Because this interface has one event, the list holds only wobbler helpers, and removing
        /// the last one releases the connection point.
        /// </summary>
        public void remove_SlitWobblerStateChanged(IMonochromatorAlignmentsEvents_SlitWobblerStateChangedEventHandler handler)
        {
            lock(this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < cnt; i++)
                    {
                        IMonochromatorAlignmentsEvents_SinkHelper helper = (IMonochromatorAlignmentsEvents_SinkHelper) m_aEventSinkHelpers[i];
                        if (helper.m_SlitWobblerStateChangedDelegate != null && helper.m_SlitWobblerStateChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with one handler added, cnt is 1, so after the Unadvise the
                            // connection point is released and both fields become null.
                            if (cnt == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        // Constructor
        public IMonochromatorAlignmentsEvents_EventProvider(object container)
        {
            // Stores only a weak link to the source; the connection point is looked up lazily in
            // Init.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer) container);
        }

        /// <summary>
        /// Cleans up any wobbler subscriptions still advised, then releases the connection point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Each remaining helper is unadvised with the cookie saved in its add call.
                    foreach (IMonochromatorAlignmentsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock, after the shared state has been reset.
            GC.SuppressFinalize(this);
        }
    }




    /// <summary>
    /// Sink for the excitation event interface: four value-change callbacks, each carrying one
    /// double named current.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IMonochromatorExcitationEvents_SinkHelper : IMonochromatorExcitationEvents
    {
        /// <summary>
        /// Each delegate is invoked only by its own callback method below, and a null delegate
        /// turns that callback into a no-op.
        /// </summary>
        public IMonochromatorExcitationEvents_ActualChangedEventHandler m_ActualChangedDelegate;
        public IMonochromatorExcitationEvents_MaximumChangedEventHandler m_MaximumChangedDelegate;
        public IMonochromatorExcitationEvents_SetpointChangedEventHandler m_SetpointChangedDelegate;
        public IMonochromatorExcitationEvents_RampingStepChangedEventHandler m_RampingStepChangedDelegate;

        /// <summary>
        /// Cookie from Advise, zero until stored; it is what an event provider passes to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards the actual value unchanged, if a handler is set.
        /// </summary>
        public void ActualChanged(double current)
        {
            if (m_ActualChangedDelegate != null)
                m_ActualChangedDelegate(current);
        }


        /// <summary>
        /// Forwards the maximum unchanged, if a handler is set.
        /// </summary>
        public void MaximumChanged(double current)
        {
            if (m_MaximumChangedDelegate != null)
                m_MaximumChangedDelegate(current);
        }


        /// <summary>
        /// Forwards the setpoint unchanged, if a handler is set.
        /// </summary>
        public void SetpointChanged(double current)
        {
            if (m_SetpointChangedDelegate != null)
                m_SetpointChangedDelegate(current);
        }


        /// <summary>
        /// Forwards the ramping step unchanged, if a handler is set.
        /// </summary>
        public void RampingStepChanged(double current)
        {
            if (m_RampingStepChangedDelegate != null)
                m_RampingStepChangedDelegate(current);
        }

        /// <summary>
        /// Internal constructor: the helper starts with no cookie and no delegates, and the creator
        /// fills in the one it needs.
        /// </summary>
        internal IMonochromatorExcitationEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ActualChangedDelegate = null;
            m_MaximumChangedDelegate = null;
            m_SetpointChangedDelegate = null;
            m_RampingStepChangedDelegate = null;
        }

    }
}
