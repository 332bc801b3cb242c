/*
 * Bridges COM connection-point events to .NET delegates. For each event interface, a sink helper
 * implements the COM interface and forwards each callback to one stored delegate. An event
 * provider holds a weak reference to the COM object's connection-point container and finds the
 * connection point lazily, on the first handler added. Each add creates a fresh sink, advises it
 * and keeps it with its cookie in a list; remove unadvises the matching sink and releases the
 * connection point once the list empties, so a later add starts over. Dispose unadvises every
 * remaining sink, and all of these changes happen under a lock on the provider.
 */
using System;
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
    /// <summary>
    /// COM-visible sink for StateChanged. FHidden hides it in type library browsers, and
    /// ClassInterfaceType.None exposes only the implemented event interface rather than a generated
    /// class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IOpticsWobblerEvents_SinkHelper : IOpticsWobblerEvents
    {
        /// <summary>
        /// Set by add_StateChanged only after Advise returns, so a callback arriving in that gap
        /// finds null and is dropped by the check in StateChanged.
        /// </summary>
        public IOpticsWobblerEvents_StateChangedEventHandler m_StateChangedDelegate = null;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise; the provider hands it back to Unadvise when
        /// this sink is removed or disposed.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the provider makes one per added
        /// handler.
        /// </summary>
        internal IOpticsWobblerEvents_SinkHelper()
        {
        }

        public void StateChanged(enOpticsWobblerState state)
        {
            if (m_StateChangedDelegate != null)
                m_StateChangedDelegate(state);
        }
    }

    sealed partial class IOpticsWobblerEvents_EventProvider : global::IomOpticsRCW.IOpticsWobblerEvents_Event, IDisposable
    {
        /// <summary>
        /// Short weak reference (trackResurrection false), so the provider does not keep the COM
        /// object alive; it is dereferenced only in Init.
        /// </summary>
        WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, in add order. It is non-null exactly while m_ConnectionPoint is
        /// non-null, because Init sets both and every release path nulls both.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add, and again after the last remove or after Dispose.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Runs only under the lock when m_ConnectionPoint is null. If the container has been
        /// collected, Target is null and the call throws NullReferenceException before either field
        /// is set.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // Interface id for this provider's event interface, built from a fixed 16-byte array
            // and passed by ref as FindConnectionPoint requires.
            Guid guid = new Guid(new byte[] { 37, 28, 226, 51, 208, 153, 5, 79, 166, 93, 168, 37, 0, 217, 120, 35 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Every call advises a separate sink, so adding the same handler twice yields two sinks,
        /// two cookies and two invocations per event.
        /// </summary>
        public void add_StateChanged(IOpticsWobblerEvents_StateChangedEventHandler handler)
        {
            lock (this) {
                // The first add after construction, or after the last remove, finds the connection
                // point again.
                if (m_ConnectionPoint == null) Init();
                IOpticsWobblerEvents_SinkHelper helper = new IOpticsWobblerEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, nothing has been added to the list and the new helper is
                // simply dropped.
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_StateChangedDelegate = handler;
                // The sink stays in the list so remove and Dispose can later find its cookie.
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Unadvises only the first sink whose delegate equals the handler; delegate equality
        /// compares target and method. A handler never added, or any call after Dispose, does
        /// nothing.
        /// </summary>
        public void remove_StateChanged(IOpticsWobblerEvents_StateChangedEventHandler handler)
        {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    // count is read before removal, so it tells whether this sink is the last one.
                    // Example: with sinks A and B, removing A sees count 2 and breaks, leaving B
                    // advised; removing B then sees count 1 and tears down the connection point.
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        IOpticsWobblerEvents_SinkHelper helper = (IOpticsWobblerEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_StateChangedDelegate != null && helper.m_StateChangedDelegate.Equals(handler)) {
                            // The loop exits right after this removal, so the shifted indices are
                            // never read.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count > 1) break;
                            // Last sink gone: the connection point RCW is released and both fields
                            // are nulled, so the next add re-runs Init.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Casts up front, so an argument that is not an IConnectionPointContainer fails here with
        /// InvalidCastException rather than on the first add.
        /// </summary>
        public IOpticsWobblerEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Returns the provider to its unused state. A second call finds m_ConnectionPoint null and
        /// does nothing, and a later add would run Init again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IOpticsWobblerEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs on every call, outside the lock, even when nothing was ever connected.
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Sink for FocusChanged, with the same COM exposure attributes as the state-change sink above.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class ITemFocus3Events_SinkHelper : ITemFocus3Events
    {
        /// <summary>
        /// Attached by add_FocusChanged after Advise returns; it stays null until then.
        /// </summary>
        public ITemFocus3Events_FocusChangedEventHandler m_FocusChangedDelegate = null;
        public int m_dwCookie = 0;

        internal ITemFocus3Events_SinkHelper()
        {
        }

        /// <summary>
        /// Forwards the focus and defocus values unchanged and in the order the COM source supplies
        /// them.
        /// </summary>
        public void FocusChanged(double focusInMeters, double defocusInMeters)
        {
            if (m_FocusChangedDelegate != null)
                m_FocusChangedDelegate(focusInMeters, defocusInMeters);
        }
    }

    sealed partial class ITemFocus3Events_EventProvider : global::IomOpticsRCW.ITemFocus3Events_Event, IDisposable
    {
        /// <summary>
        /// Same weak, non-owning hold on the COM object as the state-change provider.
        /// </summary>
        WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds this provider's connection point and starts an empty sink list; runs under the
        /// lock only while m_ConnectionPoint is null.
        /// </summary>
        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid guid = new Guid(new byte[] { 36, 76, 20, 203, 177, 53, 57, 71, 149, 77, 217, 88, 112, 227, 3, 131 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Each call advises its own sink and cookie, even for a handler that is already added.
        /// </summary>
        public void add_FocusChanged(ITemFocus3Events_FocusChangedEventHandler handler)
        {
            lock (this) {
                if (m_ConnectionPoint == null) Init();
                ITemFocus3Events_SinkHelper helper = new ITemFocus3Events_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_FocusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Count is taken before removal: with more than one sink the connection point is kept,
        /// otherwise it is released and the next add re-runs Init.
        /// </summary>
        public void remove_FocusChanged(ITemFocus3Events_FocusChangedEventHandler handler)
        {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        ITemFocus3Events_SinkHelper helper = (ITemFocus3Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_FocusChangedDelegate != null && helper.m_FocusChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count > 1) break;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        public ITemFocus3Events_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises every stored cookie before releasing the connection point; repeat calls are
        /// no-ops.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ITemFocus3Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
    /// One sink type serves two events. The COM source calls both methods on every advised sink,
    /// and each sink answers only the event whose delegate it holds.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IStemFocus3Events_SinkHelper : IStemFocus3Events
    {
        /// <summary>
        /// Exactly one of these two delegates is set per sink: add_ObjectiveFocusChanged sets the
        /// first and add_IntensityFocusChanged the second.
        /// </summary>
        public IStemFocus3Events_ObjectiveFocusChangedEventHandler m_ObjectiveFocusChangedDelegate = null;
        public IStemFocus3Events_IntensityFocusChangedEventHandler m_IntensityFocusChangedDelegate = null;
        public int m_dwCookie = 0;

        internal IStemFocus3Events_SinkHelper()
        {
        }

        public void ObjectiveFocusChanged(double focusInMeters, double defocusInMeters)
        {
            if (m_ObjectiveFocusChangedDelegate != null)
                m_ObjectiveFocusChangedDelegate(focusInMeters, defocusInMeters);
        }

        /// <summary>
        /// Called on objective-focus sinks too, where this delegate is null and the call is
        /// ignored.
        /// </summary>
        public void IntensityFocusChanged(double focusInMeters, double defocusInMeters)
        {
            if (m_IntensityFocusChangedDelegate != null)
                m_IntensityFocusChangedDelegate(focusInMeters, defocusInMeters);
        }
    }

    sealed partial class IStemFocus3Events_EventProvider : global::IomOpticsRCW.IStemFocus3Events_Event, IDisposable
    {
        WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One list holds the sinks of both events, so its count mixes the two kinds.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid guid = new Guid(new byte[] { 221, 62, 84, 128, 181, 112, 178, 77, 181, 156, 79, 206, 189, 180, 210, 75 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Creates a sink that carries only the objective delegate and advises it separately from
        /// any intensity sinks.
        /// </summary>
        public void add_ObjectiveFocusChanged(IStemFocus3Events_ObjectiveFocusChangedEventHandler handler)
        {
            lock (this) {
                if (m_ConnectionPoint == null) Init();
                IStemFocus3Events_SinkHelper helper = new IStemFocus3Events_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_ObjectiveFocusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// The null check skips intensity sinks. Because count includes them, the connection point
        /// stays while any sink of either kind remains. Example: one objective and one intensity
        /// sink; removing the objective one sees count 2 and keeps the connection point.
        /// </summary>
        public void remove_ObjectiveFocusChanged(IStemFocus3Events_ObjectiveFocusChangedEventHandler handler)
        {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        IStemFocus3Events_SinkHelper helper = (IStemFocus3Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_ObjectiveFocusChangedDelegate != null && helper.m_ObjectiveFocusChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count > 1) break;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors add_ObjectiveFocusChanged but fills only the intensity delegate.
        /// </summary>
        public void add_IntensityFocusChanged(IStemFocus3Events_IntensityFocusChangedEventHandler handler)
        {
            lock (this) {
                if (m_ConnectionPoint == null) Init();
                IStemFocus3Events_SinkHelper helper = new IStemFocus3Events_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_IntensityFocusChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Mirrors remove_ObjectiveFocusChanged and skips objective sinks; the shared count decides
        /// when the connection point is released.
        /// </summary>
        public void remove_IntensityFocusChanged(IStemFocus3Events_IntensityFocusChangedEventHandler handler)
        {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        IStemFocus3Events_SinkHelper helper = (IStemFocus3Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_IntensityFocusChangedDelegate != null && helper.m_IntensityFocusChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count > 1) break;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        public IStemFocus3Events_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises sinks of both events in one pass, since they share one list and one connection
        /// point.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IStemFocus3Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
    /// Sink for IsEnabledChanged, exposed to COM only through its event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IAberrationFreeImageBeamShiftEvents_SinkHelper : IAberrationFreeImageBeamShiftEvents
    {
        public IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate = null;
        public int m_dwCookie = 0;

        internal IAberrationFreeImageBeamShiftEvents_SinkHelper()
        {
        }

        /// <summary>
        /// Passes the flag straight through when a delegate is attached, and does nothing
        /// otherwise.
        /// </summary>
        public void IsEnabledChanged(bool isEnabled)
        {
            if (m_IsEnabledChangedDelegate != null)
                m_IsEnabledChangedDelegate(isEnabled);
        }
    }

    sealed partial class IAberrationFreeImageBeamShiftEvents_EventProvider : global::IomOpticsRCW.IAberrationFreeImageBeamShiftEvents_Event, IDisposable
    {
        WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid guid = new Guid(new byte[] { 238, 3, 210, 154, 93, 203, 125, 69, 166, 254, 33, 108, 42, 118, 129, 85 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(m_wkConnectionPointContainer.Target)).FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// First use triggers Init. Each call then advises a new sink and records its cookie for
        /// later Unadvise.
        /// </summary>
        public void add_IsEnabledChanged(IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler handler)
        {
            lock (this) {
                if (m_ConnectionPoint == null) Init();
                IAberrationFreeImageBeamShiftEvents_SinkHelper helper = new IAberrationFreeImageBeamShiftEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_IsEnabledChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes the first matching sink. The connection point is released only when that sink
        /// was the single entry in the list.
        /// </summary>
        public void remove_IsEnabledChanged(IAberrationFreeImageBeamShiftEvents_IsEnabledChangedEventHandler handler)
        {
            lock (this) {
                if (m_aEventSinkHelpers != null) {
                    int count = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++) {
                        IAberrationFreeImageBeamShiftEvents_SinkHelper helper = (IAberrationFreeImageBeamShiftEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (helper.m_IsEnabledChangedDelegate != null && helper.m_IsEnabledChangedDelegate.Equals(handler)) {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count > 1) break;
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                    }
                }
            }
        }

        public IAberrationFreeImageBeamShiftEvents_EventProvider(object container)
        {
            m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        /// <summary>
        /// Unadvises all sinks, releases the connection point and nulls both fields, so a second
        /// call does nothing.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IAberrationFreeImageBeamShiftEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
    /// Sink with five event methods, each forwarding to its own delegate. An unset delegate makes
    /// the matching callback a no-op, so one sink can serve a subset of these events.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IOptics2Events_SinkHelper : IOptics2Events
    {
        public IOptics2Events_MagnificationChangedEventHandler m_MagnificationChangedDelegate = null;
        public IOptics2Events_CameraLengthChangedEventHandler m_CameraLengthChangedDelegate = null;
        public IOptics2Events_FullScanFieldOfViewChangedEventHandler m_FullScanFieldOfViewChangedDelegate = null;
        public IOptics2Events_ProbeConvergenceSemiAngleChangedEventHandler m_ProbeConvergenceSemiAngleChangedDelegate = null;
        public IOptics2Events_FocusDependentRotationCenterCorrectionEnabledChangedEventHandler m_FocusDependentRotationCenterCorrectionEnabledChangedDelegate = null;
        /// <summary>
        /// Cookie from Advise, kept so the sink can be unadvised later.
        /// </summary>
        public int m_dwCookie = 0;

        internal IOptics2Events_SinkHelper()
        {
        }

        /// <summary>
        /// Passes the COM interface object through to the delegate as received.
        /// </summary>
        public void MagnificationChanged(global::IomOpticsRCW.IMagnification magnification)
        {
            if (m_MagnificationChangedDelegate != null)
                m_MagnificationChangedDelegate(magnification);
        }

        public void CameraLengthChanged(global::IomOpticsRCW.ICameraLength cameraLength)
        {
            if (m_CameraLengthChangedDelegate != null)
                m_CameraLengthChangedDelegate(cameraLength);
        }

        /// <summary>
        /// Forwards the field-of-view value as received, without converting it.
        /// </summary>
        public void FullScanFieldOfViewChanged(global::Rendario.Common.gen.CoordinateFloat fieldOfView)
        {
            if (m_FullScanFieldOfViewChangedDelegate != null)
                m_FullScanFieldOfViewChangedDelegate(fieldOfView);
        }

        public void ProbeConvergenceSemiAngleChanged(double semiAngle)
        {
            if (m_ProbeConvergenceSemiAngleChangedDelegate != null)
                m_ProbeConvergenceSemiAngleChangedDelegate(semiAngle);
        }

        /// <summary>
        /// Passes the flag on unchanged when a delegate is attached.
        /// </summary>
        public void FocusDependentRotationCenterCorrectionEnabledChanged(bool enabled)
        {
            if (m_FocusDependentRotationCenterCorrectionEnabledChangedDelegate != null)
                m_FocusDependentRotationCenterCorrectionEnabledChangedDelegate(enabled);
        }
    }
}
