/*
 * Declares two COM-imported field-emission source classes, their alignment and gun interfaces, an
 * interop struct, and an event provider that connects .NET event subscriptions to a COM connection
 * point. The provider holds the COM source only through a weak reference and looks up its
 * connection point the first time a handler is added. It keeps one sink helper per subscribed
 * delegate, each with its own Advise cookie, in a single list shared by all five events. Removing
 * the last helper, or calling Dispose, unadvises and releases the connection point; a later
 * subscription then finds it again. All subscription state is changed only while holding a lock on
 * the provider instance.
 */
namespace IomGunRCW
{
    internal sealed partial class IFieldEmissionSourceEvents_EventProvider : IFieldEmissionSourceEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Weak so that the provider does not keep the COM source object alive; Init reads Target,
        /// so the container must still be reachable when the first handler is added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One entry per successful add call, of any of the five event kinds, in the order they
        /// were added; null before the first add and again after the last remove or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means "not yet looked up or already released"; each add method checks this field,
        /// not the list, to decide whether Init must run.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface identified by the IID below and
        /// starts an empty helper list; callers already hold the lock, so two threads cannot both
        /// run it.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            // The IID passed to FindConnectionPoint to choose which outgoing interface of the
            // container to connect to; it must match the event interface the sink helper
            // implements.
            System.Guid iid = new System.Guid(new byte[] {
                                95,
                                211,
                                246,
                                19,
                                18,
                                224,
                                202,
                                66,
                                172,
                                141,
                                10,
                                66,
                                86,
                                169,
                                50,
                                158});
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out connectionPoint);
            // The list is created together with the connection point, so the two fields are always
            // both set or both null after Init, remove and Dispose.
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Subscribes one handler: under the lock it ensures a connection point exists, advises a
        /// fresh sink helper, and records the helper so remove and Dispose can later unadvise it by
        /// cookie. Adding the same delegate twice creates two helpers and two cookies, so the
        /// source calls it twice.
        /// </summary>
        public void add_HighVoltageStateChanged(IomGunRCW.IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler handler)
        {
            // Enter with lockTaken lets the finally block release the monitor only if it was
            // actually acquired.
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Lazily connects on the first subscription, or again after a remove or Dispose
                // has released the connection point.
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                // A new helper per handler, so each subscription can be unadvised on its own.
                IomGunRCW.IFieldEmissionSourceEvents_SinkHelper eventSinkHelper = new IomGunRCW.IFieldEmissionSourceEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is never added to the list, so the list holds only
                // helpers that have a valid cookie.
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // The cookie is what Unadvise needs later; remove and Dispose read it back from
                // the helper.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_HighVoltageStateChangedDelegate = handler;
                // Recording happens last, after Advise succeeded and the delegate was stored, so
                // every listed helper has both a cookie and a delegate.
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Unsubscribes the first helper whose HighVoltageStateChanged delegate equals the handler,
        /// searching in insertion order; if none matches, or nothing was ever added, it does
        /// nothing. When that helper was the only one left, it also releases the connection point
        /// and clears both fields.
        /// </summary>
        public void remove_HighVoltageStateChanged(IomGunRCW.IFieldEmissionSourceEvents_HighVoltageStateChangedEventHandler handler)
        {
            try
            {
                // Same monitor as the add methods and Dispose, so removal never interleaves with a
                // subscription or a teardown.
                System.Threading.Monitor.Enter(this);
                // Null when nothing was ever added or everything was already removed, making a
                // stray remove a no-op.
                if ((m_aEventSinkHelpers != null))
                {
                    // count is the list size before removal, and the loop breaks right after the
                    // single RemoveAt, so the stale bound is never used to index past the end.
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        for (int index = 0; (index < count); index = (index + 1))
                        {
                            IomGunRCW.IFieldEmissionSourceEvents_SinkHelper sinkHelper = ((IomGunRCW.IFieldEmissionSourceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            // Helpers created by the other four add methods do not have this
                            // delegate field set here, so the null check skips them; delegate
                            // Equals compares target and method, so a new delegate for the same
                            // method also matches.
                            if (((null != sinkHelper.m_HighVoltageStateChangedDelegate) && sinkHelper.m_HighVoltageStateChangedDelegate.Equals(handler)))
                            {
                                // Removes from the list before Unadvise; if Unadvise throws, the
                                // helper is already gone from the list and the exception
                                // propagates after the lock is released.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is the size before removal, so 1 < count means other
                                // helpers remain. Example: list [A, B], count 2, match at index 1:
                                // B is removed and unadvised, and the loop breaks with the
                                // connection point kept. Then removing A: count 1, so the code
                                // falls through and releases it.
                                if ((1 < count))
                                {
                                    break;
                                }
                                // Reached only when the removed helper was the last one of any
                                // kind; releasing and nulling the connection point lets the next
                                // add run Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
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
        /// Same subscribe sequence as the HighVoltageStateChanged add, but stores the handler in
        /// the helper's HighVoltageChanged delegate field; it shares the one connection point and
        /// helper list.
        /// </summary>
        public void add_HighVoltageChanged(IomGunRCW.IFieldEmissionSourceEvents_HighVoltageChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IomGunRCW.IFieldEmissionSourceEvents_SinkHelper eventSinkHelper = new IomGunRCW.IFieldEmissionSourceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_HighVoltageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Mirrors the HighVoltageStateChanged remove, matching on the HighVoltageChanged delegate;
        /// removing the last helper of any event kind here also releases the shared connection
        /// point.
        /// </summary>
        public void remove_HighVoltageChanged(IomGunRCW.IFieldEmissionSourceEvents_HighVoltageChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        for (int index = 0; (index < count); index = (index + 1))
                        {
                            IomGunRCW.IFieldEmissionSourceEvents_SinkHelper sinkHelper = ((IomGunRCW.IFieldEmissionSourceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_HighVoltageChangedDelegate) && sinkHelper.m_HighVoltageChangedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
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
        /// Subscribes a StateChanged handler through the same shared connection point and list;
        /// each call advises its own helper and cookie.
        /// </summary>
        public void add_StateChanged(IomGunRCW.IFieldEmissionSourceEvents_StateChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IomGunRCW.IFieldEmissionSourceEvents_SinkHelper eventSinkHelper = new IomGunRCW.IFieldEmissionSourceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes the first helper whose StateChanged delegate equals the handler; a helper for a
        /// different event never matches because its StateChanged field is not set.
        /// </summary>
        public void remove_StateChanged(IomGunRCW.IFieldEmissionSourceEvents_StateChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        for (int index = 0; (index < count); index = (index + 1))
                        {
                            IomGunRCW.IFieldEmissionSourceEvents_SinkHelper sinkHelper = ((IomGunRCW.IFieldEmissionSourceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_StateChangedDelegate) && sinkHelper.m_StateChangedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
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
        /// Subscribes an ExtractorVoltageChanged handler with the same lazy-connect,
        /// Advise-then-record sequence as the other add methods.
        /// </summary>
        public void add_ExtractorVoltageChanged(IomGunRCW.IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IomGunRCW.IFieldEmissionSourceEvents_SinkHelper eventSinkHelper = new IomGunRCW.IFieldEmissionSourceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ExtractorVoltageChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes the first matching ExtractorVoltageChanged helper; when the list held only that
        /// helper, the connection point is released and both fields are nulled.
        /// </summary>
        public void remove_ExtractorVoltageChanged(IomGunRCW.IFieldEmissionSourceEvents_ExtractorVoltageChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        for (int index = 0; (index < count); index = (index + 1))
                        {
                            IomGunRCW.IFieldEmissionSourceEvents_SinkHelper sinkHelper = ((IomGunRCW.IFieldEmissionSourceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_ExtractorVoltageChangedDelegate) && sinkHelper.m_ExtractorVoltageChangedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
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
        /// Subscribes a GunlensSettingChanged handler; like every add here, it needs the container
        /// still alive if Init has to run.
        /// </summary>
        public void add_GunlensSettingChanged(IomGunRCW.IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IomGunRCW.IFieldEmissionSourceEvents_SinkHelper eventSinkHelper = new IomGunRCW.IFieldEmissionSourceEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_GunlensSettingChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// Removes the first matching GunlensSettingChanged helper, with the same last-helper
        /// release as the other remove methods.
        /// </summary>
        public void remove_GunlensSettingChanged(IomGunRCW.IFieldEmissionSourceEvents_GunlensSettingChangedEventHandler handler)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if ((m_aEventSinkHelpers != null))
                {
                    int count = m_aEventSinkHelpers.Count;
                    if ((0 < count))
                    {
                        for (int index = 0; (index < count); index = (index + 1))
                        {
                            IomGunRCW.IFieldEmissionSourceEvents_SinkHelper sinkHelper = ((IomGunRCW.IFieldEmissionSourceEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                            if (((null != sinkHelper.m_GunlensSettingChangedDelegate) && sinkHelper.m_GunlensSettingChangedDelegate.Equals(handler)))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if ((1 < count))
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                                break;
                            }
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
        /// Only stores the container; no connection point is looked up until a handler is added.
        /// </summary>
        public IFieldEmissionSourceEvents_EventProvider(object container)
        {
            // The cast to IConnectionPointContainer throws at construction if the object does not
            // implement it, so a provider never exists for a container without connection points.
            // false means the reference does not track the object past finalization.
            this.m_wkConnectionPointContainer = new System.WeakReference(((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container)), false);
        }
        /// <summary>
        /// Unadvises every recorded cookie, releases the connection point and clears both fields; a
        /// second call finds m_ConnectionPoint null and does nothing, and a later add would connect
        /// again via Init.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // When m_ConnectionPoint is set, the list was created alongside it by Init, so the
                // foreach below never sees a null list.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises every helper, of all five event kinds, before the connection point
                    // is released, since the cookies are only valid against that connection point.
                    foreach (IomGunRCW.IFieldEmissionSourceEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock; it only tells the runtime not to run a finalizer for this
            // instance.
            System.GC.SuppressFinalize(this);
        }
    }
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7ED2D1CD-3EAE-4615-8AAA-D28B8725B7C9")]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomGunRCW.IFieldEmissionSourceEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public partial class Feg1SourceClass : IomGunRCW.IFieldEmissionSource, IomGunRCW.Feg1Source, IomGunRCW.IFieldEmissionSourceEvents_Event, IomGunRCW.IFeg1SourceAlignments, ISource2
    {
        /// <summary>
        /// Members are extern with InternalCall, so they have no managed body; the runtime forwards
        /// each call to the COM object through the interfaces listed on the class.
        /// </summary>
        public virtual extern enHighVoltageState HighVoltageState { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        public virtual extern object Gun { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        public virtual extern object Monochromator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHighVoltageAsync([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHighVoltageOn();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHighVoltageOff();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double MeasureHighVoltage();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetHighVoltageRange(out double pMin, out double pMax);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartFeg();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopFeg();
        /// <summary>
        /// Implemented explicitly because this interface's HighVoltageState returns
        /// enHighTensionAlignmentsState, while the public HighVoltageState returns
        /// enHighVoltageState; a class cannot have two public properties with the same name and
        /// different types.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighTensionAlignmentsState")]
        extern enHighTensionAlignmentsState IomGunRCW.IFeg1SourceAlignments.HighVoltageState
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighTensionAlignmentsState")]
            get;
        }
        /// <summary>
        /// Explicit so that calls made through the alignments interface are routed through that
        /// interface's slot, separate from the public MeasureHighVoltage.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern double IomGunRCW.IFeg1SourceAlignments.MeasureHighVoltage();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConditioning([System.Runtime.InteropServices.In()] bool val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PowerUpAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PowerDownAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ColdStartAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WarmStartAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OperateAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StandbyAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorLimit([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorVoltage([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorVoltageAsync([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFilamentLimit([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorUserSettingAsync([System.Runtime.InteropServices.In()] double val);
        /// <summary>
        /// Explicit ISource2 members marshal their result as a raw IUnknown, so callers get an
        /// untyped COM object and must cast it to a specific interface.
        /// </summary>
        extern object IomGunRCW.ISource2.HighVoltage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        extern object IomGunRCW.ISource2.Monochromator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
    }
    /// <summary>
    /// Sequential layout with Pack=4 places Coarse at byte offset 0 and Fine at offset 4, giving 8
    /// bytes in native memory; reordering the fields would change what native code reads.
    /// </summary>
    [System.Runtime.InteropServices.StructLayoutAttribute(System.Runtime.InteropServices.LayoutKind.Sequential, Pack=4)]
    public struct FegFocusIndex
    {
        /// <summary>
        /// The two ints are passed as one value; swapping their order would swap their meaning on
        /// the native side.
        /// </summary>
        public int Coarse;
        public int Fine;
    }
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("17D1C23C-A062-477D-864E-94744E1214E7")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("IomGunRCW.IFieldEmissionSourceEvents\0\0")]
    public partial class FieldEmissionSourceClass : IomGunRCW.IFieldEmissionSource, IomGunRCW.FieldEmissionSource, IomGunRCW.IFieldEmissionSourceEvents_Event, IomGunRCW.IFieldEmissionSourceAlignments, ISource2
    {
        /// <summary>
        /// Same set of extern members as Feg1SourceClass, but for the class that implements
        /// IFieldEmissionSourceAlignments directly; calls go to the COM object the runtime creates
        /// for this class GUID.
        /// </summary>
        public virtual extern enHighVoltageState HighVoltageState { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        public virtual extern object Gun { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }
        public virtual extern object Monochromator { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get; }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHighVoltageAsync([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHighVoltageOn();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetHighVoltageOff();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern double MeasureHighVoltage();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void GetHighVoltageRange(out double pMin, out double pMax);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StartFeg();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopFeg();
        /// <summary>
        /// Explicit implementation keeps the alignments interface's slot separate from the public
        /// MeasureHighVoltage shared with the other interfaces.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        extern double IomGunRCW.IFieldEmissionSourceAlignments.MeasureHighVoltage();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetConditioning([System.Runtime.InteropServices.In()] bool val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PowerUpAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void PowerDownAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void ColdStartAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void WarmStartAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StopAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OperateAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void StandbyAsync();
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorLimit([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorVoltage([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorVoltageAsync([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetFilamentLimit([System.Runtime.InteropServices.In()] double val);
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void SetExtractorUserSettingAsync([System.Runtime.InteropServices.In()] double val);
        /// <summary>
        /// As in Feg1SourceClass, the ISource2 getters return raw IUnknown objects that the caller
        /// must cast before use.
        /// </summary>
        extern object IomGunRCW.ISource2.HighVoltage
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
        extern object IomGunRCW.ISource2.Monochromator
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
    }
    /// <summary>
    /// An IUnknown-based interface is called through its vtable, so the order of the members below
    /// fixes their slots; inserting, removing or reordering members changes which native method
    /// each call reaches.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("D2465015-48C7-4760-BDB8-51EFDC716481")]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IFeg1SourceAlignments : IomGunRCW.IFieldEmissionSourceAlignments
    {

        /// <summary>
        /// Redeclared here with the alignments-specific enum type, which is why classes
        /// implementing both this and IFieldEmissionSource must implement one HighVoltageState
        /// explicitly.
        /// </summary>
        [System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighTensionAlignmentsState")]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        IomGunRCW.enHighTensionAlignmentsState HighVoltageState
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.ComAliasNameAttribute("IomGunRCW.enHighTensionAlignmentsState")]
            get;
        }

        /// <summary>
        /// The members from here to SetExtractorUserSettingAsync repeat the base alignments
        /// interface in the same order, so this interface's own vtable also carries them.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        double MeasureHighVoltage();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetConditioning([System.Runtime.InteropServices.In()] bool val);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PowerUpAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void PowerDownAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void ColdStartAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void WarmStartAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StopAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OperateAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void StandbyAsync();

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorLimit([System.Runtime.InteropServices.In()] double val);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorVoltage([System.Runtime.InteropServices.In()] double val);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorVoltageAsync([System.Runtime.InteropServices.In()] double val);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetFilamentLimit([System.Runtime.InteropServices.In()] double val);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void SetExtractorUserSettingAsync([System.Runtime.InteropServices.In()] double val);
    
        /// <summary>
        /// Declared last, so its getter and setter take the final vtable slots of this interface.
        /// </summary>
        double GunlensSetting { get; set; }
    }
    /// <summary>
    /// IUnknown-based, so member order fixes the vtable slots; each property returns its sub-object
    /// as a raw IUnknown that callers must cast to a specific interface.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
    [System.Runtime.InteropServices.GuidAttribute("1B9327E7-9589-4B99-BD17-CA14AEC38A07")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation)]
    public interface IFieldEmissionGun
    {

        /// <summary>
        /// DispIds run consecutively from 0x60010000 to 0x60010005 in declaration order, one per
        /// property.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
        object State
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60010001)]
        object Flashing
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60010002)]
        object Extraction
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60010003)]
        object Focus
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60010004)]
        object Readouts
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }

        [System.Runtime.InteropServices.DispIdAttribute(0x60010005)]
        object GunInfo
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
            get;
        }
    }
}
