namespace IomGunRCW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Defines the IHighVoltageOffsetEvents_EventProvider class.
    /// </summary>
    internal sealed partial class IHighVoltageOffsetEvents_EventProvider : IHighVoltageOffsetEvents_Event, IDisposable
    {
        /// <summary>
        /// Disconnection list helper.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Weak reference to the connection point container object.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Defines the connection point object.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface.
        /// </summary>
        private void Init()
        {
            // Runs under the caller's lock, and only while no connection point is held. The
            // container is held weakly; if it has been collected, Target is null and the call
            // below throws NullReferenceException with both fields left unchanged.
            IConnectionPoint point;

            // Identifier of the event interface whose connection point is requested from the
            // container.
            Guid g = new Guid(new byte[] { 0x69, 0x97, 0xaf, 14, 60, 0x1d, 7, 0x43, 0xb6, 0x67, 0xff, 0x71, 0xf2, 0xaf, 0x68, 0x49 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out point);
            m_ConnectionPoint = point;
            // Created together with the connection point, so after Init both are non-null and
            // after the last remove both are null.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds a handler for the HighVoltageOffsetSetpointChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_HighVoltageOffsetSetpointChanged(IHighVoltageOffsetEvents_HighVoltageOffsetSetpointChangedEventHandler handler)
        {
            // Add and remove for every event of this provider lock the same object, so the list
            // and connection point change under one lock. Each handler gets its own sink helper
            // and its own advise cookie.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    // The connection point is looked up on the first subscription, not in the
                    // constructor.
                    this.Init();
                }

                IHighVoltageOffsetEvents_SinkHelper helper = new IHighVoltageOffsetEvents_SinkHelper();
                Int32 dwCookie = 0;
                // If Advise throws, the helper is never listed and the handler is not registered.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                // Kept so remove can unadvise exactly this helper.
                helper.m_dwCookie = dwCookie;
                // Only this delegate field is set, so this helper forwards
                // HighVoltageOffsetSetpointChanged and nothing else.
                helper.m_HighVoltageOffsetSetpointChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the HighVoltageOffsetSetpointChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_HighVoltageOffsetSetpointChanged(IHighVoltageOffsetEvents_HighVoltageOffsetSetpointChangedEventHandler handler)
        {
            lock (this)
            {
                // Null before the first add and after the last handler is removed, so removing an
                // unknown handler is then a no-op.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    IHighVoltageOffsetEvents_SinkHelper helper = (IHighVoltageOffsetEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers registered for the other event have this field null and are skipped.
                    // Delegate equality compares method and target, so a separately built delegate
                    // for the same method and object matches.
                    if ((helper.m_HighVoltageOffsetSetpointChangedDelegate != null) && helper.m_HighVoltageOffsetSetpointChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        // The cookie stored at add time names exactly this helper's advise
                        // connection.
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // cnt was read before RemoveAt, so 1 here means the list is now empty.
                        // Helpers for both events share this list, so the connection point is
                        // released only when the last handler of either event goes. With one
                        // SetpointChanged and one Settled handler, removing either leaves a count
                        // of 1 and keeps the connection point.
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            // Nulling both fields makes the next add run Init again and makes any
                            // remove return at once.
                            m_aEventSinkHelpers = null;
                        }
                        // Stop at the first match, because RemoveAt has shifted later items down
                        // and cnt is now stale. A handler added twice must be removed twice.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a handler for the HighVoltageOffsetSettled event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_HighVoltageOffsetSettled(IHighVoltageOffsetEvents_HighVoltageOffsetSettledEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                IHighVoltageOffsetEvents_SinkHelper helper = new IHighVoltageOffsetEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Only this delegate field is set, so this helper forwards
                // HighVoltageOffsetSettled and nothing else.
                helper.m_HighVoltageOffsetSettledDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the HighVoltageOffsetSettled event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_HighVoltageOffsetSettled(IHighVoltageOffsetEvents_HighVoltageOffsetSettledEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    IHighVoltageOffsetEvents_SinkHelper helper = (IHighVoltageOffsetEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((helper.m_HighVoltageOffsetSettledDelegate != null) && helper.m_HighVoltageOffsetSettledDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // cnt was counted before RemoveAt, so 1 means no handler of either event
                        // is left and the connection point can be released.
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // RemoveAt shifted the list and cnt is stale, so the loop must end here.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Initializes a new instance of the IHighVoltageOffsetEvents_EventProvider class.
        /// </summary>
        /// <param name="container">The connection point container.</param>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "This is a generated file, supplied by AutoCorrect.")]
        public IHighVoltageOffsetEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer. The weak reference does not track resurrection and does
            // not keep the container alive.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "This is a generated file, supplied by AutoCorrect.")]
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IHighVoltageOffsetEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace IomGunRCW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Defines the IThermionicSourceEvents_SinkHelper class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "This conforms to the established naming scheme for .NET event types.")]
    public sealed class IThermionicSourceEvents_SinkHelper : IThermionicSourceEvents
    {
        /// <summary>
        /// Defines a delegate instance for the HighVoltageStateChanged event.
        /// </summary>
        public IThermionicSourceEvents_HighVoltageStateChangedEventHandler m_HighVoltageStateChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the HighVoltageChanged event.
        /// </summary>
        public IThermionicSourceEvents_HighVoltageChangedEventHandler m_HighVoltageChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the RecoveringFromFlashoverChanged event.
        /// </summary>
        public IThermionicSourceEvents_RecoveringFromFlashoverChangedEventHandler m_RecoveringFromFlashoverChangedDelegate;

        /// <summary>
        /// Defines the value of the Cookie member variable for this instance.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Raises the HighVoltageStateChanged event.
        /// </summary>
        /// <param name="val">The new high voltage state.</param>
        public void HighVoltageStateChanged(enHighVoltageState val)
        {
            // The event provider sets at most one delegate field per helper, so the other
            // callbacks on this helper do nothing. The null check also drops a notification that
            // arrives before the provider assigns the delegate.
            if (m_HighVoltageStateChangedDelegate != null)
            {
                this.m_HighVoltageStateChangedDelegate(val);
            }
        }

        /// <summary>
        /// Raises the HighVoltageChanged event.
        /// </summary>
        /// <param name="val">The new high voltage.</param>
        public void HighVoltageChanged(double val)
        {
            if (m_HighVoltageChangedDelegate != null)
            {
                this.m_HighVoltageChangedDelegate(val);
            }
        }

        /// <summary>
        /// Raises the RecoveringFromFlashoverChanged event.
        /// </summary>
        /// <param name="val">Whether the source is recovering from a flashover.</param>
        public void RecoveringFromFlashoverChanged(bool val)
        {
            if (m_RecoveringFromFlashoverChangedDelegate != null)
            {
                this.m_RecoveringFromFlashoverChangedDelegate(val);
            }
        }

        /// <summary>
        /// Initializes a new instance of the IThermionicSourceEvents_SinkHelper class.
        /// </summary>
        internal IThermionicSourceEvents_SinkHelper()
        {
            // The cookie stays 0 until the provider stores the value returned by Advise.
            m_dwCookie = 0;
            m_HighVoltageStateChangedDelegate = null;
            m_HighVoltageChangedDelegate = null;
            m_RecoveringFromFlashoverChangedDelegate = null;
        }
    }

    /// <summary>
    /// Defines the IThermionicSourceEvents_EventProvider class.
    /// </summary>
    internal sealed partial class IThermionicSourceEvents_EventProvider : IThermionicSourceEvents_Event, IDisposable
    {
        /// <summary>
        /// Disconnection list helper.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Weak reference to the connection point container object.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Defines the connection point object.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface.
        /// </summary>
        private void Init()
        {
            // Runs under the caller's lock when no connection point is held. If the weakly held
            // container has been collected, Target is null and the call below throws
            // NullReferenceException.
            IConnectionPoint point;

            // Identifier of the event interface whose connection point is requested.
            Guid g = new Guid(new byte[] { 0x60, 0x68, 0x30, 0xd5, 6, 0x41, 0x4b, 0x40, 0x8e, 0xf9, 0xd7, 0x4d, 0x69, 0x24, 0x22, 0xf3 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out point);
            m_ConnectionPoint = point;
            // Created with the connection point, so the two are non-null together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds a handler for the HighVoltageStateChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_HighVoltageStateChanged(IThermionicSourceEvents_HighVoltageStateChangedEventHandler handler)
        {
            // Each handler gets its own sink helper and cookie. Add and remove for all three
            // events share this lock and this list.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                IThermionicSourceEvents_SinkHelper helper = new IThermionicSourceEvents_SinkHelper();
                Int32 dwCookie = 0;
                // If Advise throws, the helper is not listed.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Until this assignment the helper's delegate is null, so its callback forwards
                // nothing.
                helper.m_HighVoltageStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the HighVoltageStateChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_HighVoltageStateChanged(IThermionicSourceEvents_HighVoltageStateChangedEventHandler handler)
        {
            lock (this)
            {
                // Null before the first add and after the last remove, so removal is then a no-op.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    IThermionicSourceEvents_SinkHelper helper = (IThermionicSourceEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Helpers for the other two events have this field null and are skipped.
                    if ((helper.m_HighVoltageStateChangedDelegate != null) && helper.m_HighVoltageStateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // cnt predates RemoveAt, so 1 means no handler of any of the three events
                        // remains. Only then is the connection point released and Init made to run
                        // on the next add.
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // A handler added twice needs two removals; the shifted list also makes
                        // going on unsafe.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a handler for the HighVoltageChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_HighVoltageChanged(IThermionicSourceEvents_HighVoltageChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                IThermionicSourceEvents_SinkHelper helper = new IThermionicSourceEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_HighVoltageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the HighVoltageChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_HighVoltageChanged(IThermionicSourceEvents_HighVoltageChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    IThermionicSourceEvents_SinkHelper helper = (IThermionicSourceEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matches only helpers created by add_HighVoltageChanged.
                    if ((helper.m_HighVoltageChangedDelegate != null) && helper.m_HighVoltageChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Release happens only when this was the last helper across all three
                        // events.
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

        /// <summary>
        /// Adds a handler for the RecoveringFromFlashoverChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_RecoveringFromFlashoverChanged(IThermionicSourceEvents_RecoveringFromFlashoverChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                IThermionicSourceEvents_SinkHelper helper = new IThermionicSourceEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_RecoveringFromFlashoverChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the RecoveringFromFlashoverChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_RecoveringFromFlashoverChanged(IThermionicSourceEvents_RecoveringFromFlashoverChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    IThermionicSourceEvents_SinkHelper helper = (IThermionicSourceEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matches only helpers created by add_RecoveringFromFlashoverChanged.
                    if ((helper.m_RecoveringFromFlashoverChangedDelegate != null) && helper.m_RecoveringFromFlashoverChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Release happens only when this was the last helper across all three
                        // events.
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

        /// <summary>
        /// Initializes a new instance of the IThermionicSourceEvents_EventProvider class.
        /// </summary>
        /// <param name="container">The connection point container.</param>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "This is a generated file, supplied by AutoCorrect.")]
        public IThermionicSourceEvents_EventProvider(object container)
        {
            // Throws InvalidCastException if the object is not an IConnectionPointContainer. The
            // provider does not keep the container alive.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "This is a generated file, supplied by AutoCorrect.")]
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IThermionicSourceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace IomGunRCW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Defines the ISourceWobblerEvents_SinkHelper class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "This conforms to the established naming scheme for .NET event types.")]
    public sealed class ISourceWobblerEvents_SinkHelper : ISourceWobblerEvents
    {
        /// <summary>
        /// Defines a delegate instance for the StateChanged event.
        /// </summary>
        public ISourceWobblerEvents_StateChangedEventHandler m_StateChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the AmplitudeChanged event.
        /// </summary>
        public ISourceWobblerEvents_AmplitudeChangedEventHandler m_AmplitudeChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the FrequencyChanged event.
        /// </summary>
        public ISourceWobblerEvents_FrequencyChangedEventHandler m_FrequencyChangedDelegate;

        /// <summary>
        /// Defines the value of the Cookie member variable for this instance.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Raises the StateChanged event.
        /// </summary>
        /// <param name="state">The new wobbler state.</param>
        public void StateChanged(enSourceWobblerState state)
        {
            // The event provider sets one delegate field per helper, so the other callbacks on
            // this helper are no-ops.
            if (m_StateChangedDelegate != null)
            {
                this.m_StateChangedDelegate(state);
            }
        }

        /// <summary>
        /// Raises the AmplitudeChanged event.
        /// </summary>
        /// <param name="amplitude">The new amplitude.</param>
        public void AmplitudeChanged(double amplitude)
        {
            if (m_AmplitudeChangedDelegate != null)
            {
                this.m_AmplitudeChangedDelegate(amplitude);
            }
        }

        /// <summary>
        /// Raises the FrequencyChanged event.
        /// </summary>
        /// <param name="frequency">The new frequency.</param>
        public void FrequencyChanged(double frequency)
        {
            if (m_FrequencyChangedDelegate != null)
            {
                this.m_FrequencyChangedDelegate(frequency);
            }
        }

        /// <summary>
        /// Initializes a new instance of the ISourceWobblerEvents_SinkHelper class.
        /// </summary>
        internal ISourceWobblerEvents_SinkHelper()
        {
            // The cookie stays 0 until the provider stores the Advise result.
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_AmplitudeChangedDelegate = null;
            m_FrequencyChangedDelegate = null;
        }
    }

    /// <summary>
    /// Defines the ISourceWobblerEvents_EventProvider class.
    /// </summary>
    internal sealed partial class ISourceWobblerEvents_EventProvider : ISourceWobblerEvents_Event, IDisposable
    {
        /// <summary>
        /// Disconnection list helper.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Weak reference to the connection point container object.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;

        /// <summary>
        /// Defines the connection point object.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the event interface.
        /// </summary>
        private void Init()
        {
            // Runs under the caller's lock when no connection point is held. If the weakly held
            // container has been collected, Target is null and the call below throws
            // NullReferenceException.
            IConnectionPoint point;

            // Identifier of the wobbler event interface whose connection point is requested.
            Guid g = new Guid(new byte[] { 0xb7, 0xe6, 0x73, 0x6a, 0x9c, 0x29, 0x5c, 0x4e, 0xb9, 0x2c, 0x77, 170, 70, 0x9f, 0x65, 0x76 });
            ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref g, out point);
            m_ConnectionPoint = point;
            // Created with the connection point, so the two are non-null together.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Adds a handler for the StateChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_StateChanged(ISourceWobblerEvents_StateChangedEventHandler handler)
        {
            // Each handler gets its own sink helper and cookie. StateChanged, AmplitudeChanged and
            // FrequencyChanged share this lock and list.
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISourceWobblerEvents_SinkHelper helper = new ISourceWobblerEvents_SinkHelper();
                Int32 dwCookie = 0;
                // If Advise throws, the helper is not listed and no handler is registered.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                // Only this field is set, so the helper forwards StateChanged alone.
                helper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the StateChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_StateChanged(ISourceWobblerEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // Null before the first add and after the last remove, so removal is then a no-op.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    ISourceWobblerEvents_SinkHelper helper = (ISourceWobblerEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if ((helper.m_StateChangedDelegate != null) && helper.m_StateChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // cnt predates RemoveAt, so 1 means no wobbler handler of any event
                        // remains.
                        if (cnt == 1)
                        {
                            Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                        }
                        // The first match only; RemoveAt shifted the list and cnt is stale.
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a handler for the AmplitudeChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_AmplitudeChanged(ISourceWobblerEvents_AmplitudeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISourceWobblerEvents_SinkHelper helper = new ISourceWobblerEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_AmplitudeChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the AmplitudeChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_AmplitudeChanged(ISourceWobblerEvents_AmplitudeChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    ISourceWobblerEvents_SinkHelper helper = (ISourceWobblerEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matches only helpers created by add_AmplitudeChanged.
                    if ((helper.m_AmplitudeChangedDelegate != null) && helper.m_AmplitudeChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Release happens only when this was the last helper across all three
                        // events.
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

        /// <summary>
        /// Adds a handler for the FrequencyChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void add_FrequencyChanged(ISourceWobblerEvents_FrequencyChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISourceWobblerEvents_SinkHelper helper = new ISourceWobblerEvents_SinkHelper();
                Int32 dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_FrequencyChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes a handler for the FrequencyChanged event.
        /// </summary>
        /// <param name="handler">The handler.</param>
        public void remove_FrequencyChanged(ISourceWobblerEvents_FrequencyChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                Int32 cnt = m_aEventSinkHelpers.Count;
                for (Int32 i = 0; i < cnt; i++)
                {
                    ISourceWobblerEvents_SinkHelper helper = (ISourceWobblerEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Matches only helpers created by add_FrequencyChanged.
                    if ((helper.m_FrequencyChangedDelegate != null) && helper.m_FrequencyChangedDelegate.Equals(handler))
                    {
                        m_aEventSinkHelpers.RemoveAt(i);
                        m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        // Release happens only when this was the last helper across all three
                        // events.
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

        /// <summary>
        /// Initializes a new instance of the ISourceWobblerEvents_EventProvider class.
        /// </summary>
        /// <param name="container">The connection point container.</param>
        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "This is a generated file, supplied by AutoCorrect.")]
        public ISourceWobblerEvents_EventProvider(object container)
        {
            // Throws InvalidCastException if the object is not an IConnectionPointContainer. The
            // container is held weakly.
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
        }

        [SuppressMessage("Microsoft.StyleCop.CSharp.ReadabilityRules", "SA1126:PrefixCallsCorrectly", Justification = "This is a generated file, supplied by AutoCorrect.")]
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISourceWobblerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }
}

namespace IomGunRCW
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Defines the IFieldEmissionSourceEvents_SinkHelper class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [SuppressMessage("Microsoft.StyleCop.CSharp.NamingRules", "SA1300:ElementMustBeginWithUpperCaseLetter", Justification = "This conforms to the established naming scheme for .NET event types.")]
    public sealed class IFieldEmissionSourceEvents_SinkHelper : IFieldEmissionSourceEvents
    {
        /// <summary>
        /// Defines a delegate instance for the HighVoltageStateChanged event.
        /// </summary>
        public IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler m_HighVoltageStateChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the HighVoltageChanged event.
        /// </summary>
        public IFieldEmissionSourceEvents_HighVoltageChangedEventHandler m_HighVoltageChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the StateChanged event.
        /// </summary>
        public IFieldEmissionSourceEvents_StateChangedEventHandler m_StateChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the ExtractorVoltageChanged event.
        /// </summary>
        public IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler m_ExtractorVoltageChangedDelegate;

        /// <summary>
        /// Defines a delegate instance for the GunlensSettingChanged event.
        /// </summary>
        public IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler m_GunlensSettingChangedDelegate;

        /// <summary>
        /// Defines the value of the Cookie member variable for this instance.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Raises the HighVoltageStateChanged event.
        /// </summary>
        /// <param name="val">The new high voltage state.</param>
        public void HighVoltageStateChanged(enHighVoltageState val)
        {
            // Each callback forwards only when its matching delegate is set, and does nothing
            // otherwise.
            if (m_HighVoltageStateChangedDelegate != null)
            {
                this.m_HighVoltageStateChangedDelegate(val);
            }
        }

        /// <summary>
        /// Raises the HighVoltageChanged event.
        /// </summary>
        /// <param name="val">The new high voltage.</param>
        public void HighVoltageChanged(double val)
        {
            if (m_HighVoltageChangedDelegate != null)
            {
                this.m_HighVoltageChangedDelegate(val);
            }
        }

        /// <summary>
        /// Raises the StateChanged event.
        /// </summary>
        /// <param name="val">The new source state.</param>
        public void StateChanged(enFieldEmissionSourceState val)
        {
            if (m_StateChangedDelegate != null)
            {
                this.m_StateChangedDelegate(val);
            }
        }

        /// <summary>
        /// Raises the ExtractorVoltageChanged event.
        /// </summary>
        /// <param name="val">The new extractor voltage.</param>
        public void ExtractorVoltageChanged(double val)
        {
            if (m_ExtractorVoltageChangedDelegate != null)
            {
                this.m_ExtractorVoltageChangedDelegate(val);
            }
        }

        /// <summary>
        /// Raises the GunlensSettingChanged event.
        /// </summary>
        /// <param name="val">The new gun lens setting.</param>
        public void GunlensSettingChanged(double val)
        {
            if (m_GunlensSettingChangedDelegate != null)
            {
                this.m_GunlensSettingChangedDelegate(val);
            }
        }

        /// <summary>
        /// Initializes a new instance of the IFieldEmissionSourceEvents_SinkHelper class.
        /// </summary>
        internal IFieldEmissionSourceEvents_SinkHelper()
        {
            // The cookie stays 0 until a value returned by Advise is stored.
            m_dwCookie = 0;
            m_HighVoltageStateChangedDelegate = null;
            m_HighVoltageChangedDelegate = null;
            m_StateChangedDelegate = null;
            m_ExtractorVoltageChangedDelegate = null;
            m_GunlensSettingChangedDelegate = null;
        }
    }
}
