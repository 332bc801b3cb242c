/*
 * Wraps COM detector and task objects so .NET code can call them and subscribe to their events.
 * The extern methods on the classes and interface have no managed body: the runtime forwards each
 * call to the underlying COM object. Each event provider holds a weak reference to the COM
 * object's IConnectionPointContainer and connects lazily. Adding a handler looks up the connection
 * point on first use, registers a new sink helper with Advise, and keeps its cookie in a list.
 * Removing the last handler unadvises it, releases the connection point and clears both fields, so
 * a later add starts over through Init.
 */
namespace IomAcquisitionEdxRCW {
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Runtime.InteropServices.ComTypes;
  using IomAcquisitionCoreRCW;
  [ComImport, ComSourceInterfaces("IomAcquisitionCoreRCW.IDetector2Events, IomAcquisitionCoreRCW, Version=3.24.0.11358, Culture=neutral, PublicKeyToken=null\0\0"), Guid("0DDCFCA3-7572-494A-B682-E580C320027E"), ClassInterface(ClassInterfaceType.None)]
  public partial class EdxDetector2Class : IEdxDetector2, EdxDetector2, IDetector2Events_Event
  {
    /// <summary>
    /// Every InternalCall extern here is dispatched by the runtime through COM interop, so its
    /// behaviour, blocking and errors come from the COM object, and a failing HRESULT surfaces as
    /// an exception.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsRetractable();

    /// <summary>
    /// ComAliasName only records the type-library alias in metadata; the value arrives as the
    /// DetectorInsertionState enum from the core wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
    public virtual extern DetectorInsertionState GetInsertionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Insert();

    /// <summary>
    /// Insert, BeginInsert and WaitForInsert are separate COM calls. Any pairing or ordering
    /// between them is enforced by the COM object, not by this wrapper; the same holds for the
    /// retract trio.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void BeginInsert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WaitForInsert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Retract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void BeginRetract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WaitForRetract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void WaitForSettling();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsAvailable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsEnabled();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Enable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Disable();

    /// <summary>
    /// MarshalAs(Interface) makes the returned COM interface pointer arrive wrapped as an EdxTask
    /// runtime callable wrapper.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern EdxTask CreateTask();
  }
  [ComImport, ComSourceInterfaces("IomAcquisitionEdxRCW.IEdxTaskEvents\0IomAcquisitionEdxRCW.IEdxTaskEvents2\0\0"), TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("76F9B838-35AF-4E88-A936-63EBEFED7CD7"), ClassInterface(ClassInterfaceType.None)]
  public partial class EdxTaskClass : IEdxTask, EdxTask, IEdxTaskEvents_Event, IEdxTaskEvents2_Event
  {
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsStartable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Start();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Stop();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Abort();

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern void Wait();

    /// <summary>
    /// The context is passed in only, as an interface pointer; IsSelected takes it the same way.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsSelectable([In, MarshalAs(UnmanagedType.Interface)] IEdxDetectorContext pIContext);

    [MethodImpl(MethodImplOptions.InternalCall)]
    public virtual extern bool IsSelected([In, MarshalAs(UnmanagedType.Interface)] IEdxDetectorContext pIContext);
  }
  /// <summary>
  /// For an IUnknown-based COM interface, the declaration order of members fixes their vtable
  /// slots, so reordering, inserting or removing a member makes calls land on the wrong native
  /// method. The IDetector2 members are redeclared here because the runtime builds a COM-imported
  /// interface's vtable from its own declared members only.
  /// </summary>
  [ComImport, TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation), Guid("50872FE1-5F59-42D0-8A61-4E3C6576BC85"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface IEdxDetector2 : IomAcquisitionCoreRCW.IDetector2 {
    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsRetractable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")]
    DetectorInsertionState GetInsertionState();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Insert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginInsert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForInsert();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Retract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void BeginRetract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForRetract();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void WaitForSettling();

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsAvailable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    bool IsEnabled();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Enable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    void Disable();

    [MethodImpl(MethodImplOptions.InternalCall)]
    [return: MarshalAs(UnmanagedType.Interface)]
    EdxTask CreateTask();
  
        /// <summary>
        /// The Name getter returns a BSTR that the marshaller turns into a string. These four
        /// getters occupy the slots that follow CreateTask.
        /// </summary>
        string Name { [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] get; }
        int[] BinCounts { get; }
        double[] Dispersions { get; }
        double[] ShapingTimes { get; }
    }
  /// <summary>
  /// ComVisible(false) keeps these handler delegates out of what COM sees; they only give the
  /// managed events their signatures.
  /// </summary>
  [ComVisible(false)]
  public delegate void IDetector2Events_InsertionStateChangedEventHandler([In, ComAliasName("IomAcquisitionCoreLib.DetectorInsertionState")] DetectorInsertionState pValue);

  [ComVisible(false)]
  public delegate void IDetector2Events_IsAvailableChangedEventHandler([In] bool IsAvailable);

  [ComVisible(false)]
  public delegate void IDetector2Events_IsEnabledChangedEventHandler([In] bool IsEnabled);

  internal sealed partial class ISuperXDetectorEvents_EventProvider : ISuperXDetectorEvents_Event, IDisposable
  {
    /// <summary>
    /// A weak reference, so the provider itself does not keep the COM object alive.
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per added handler. It is null before the first add and after the last
    /// handler is removed, and is non-null exactly when m_ConnectionPoint is.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means not connected; add methods test this field to decide whether Init must run first.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs under the caller's lock. It asks the container for the connection point of the outgoing
    /// interface and starts an empty sink list.
    /// </summary>
    private void Init() {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint ipCP = null;
      // This identifier has to match the outgoing interface the COM object exposes, otherwise
      // FindConnectionPoint throws a COMException.
      System.Guid IID_ISuperXDetectorEvents = new System.Guid(new byte[] { 138, 230, 62, 83, 130, 184, 66, 66, 169, 61, 78, 223, 77, 139, 92, 175 });
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_ISuperXDetectorEvents, out ipCP);
      m_ConnectionPoint = ipCP;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// The lock on this serializes add, remove and Dispose. Each call makes its own sink and Advise
    /// connection, so adding the same delegate twice connects twice and the handler is invoked
    /// twice per event.
    /// </summary>
    public void add_IsAvailableChanged(ISuperXDetectorEvents_IsAvailableChangedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        ISuperXDetectorEvents_SinkHelper EvSink = new ISuperXDetectorEvents_SinkHelper();
        int cookie = 0;
        // The cookie returned by Advise is the only handle Unadvise accepts, so it is stored on
        // the sink before the sink enters the list. The delegate is attached only after Advise
        // returns.
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_IsAvailableChangedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    /// <summary>
    /// Removes at most one subscription per call: the first sink whose IsAvailableChanged delegate
    /// equals OldSink, where delegate equality compares target and method. No match, or an
    /// unconnected provider, leaves everything unchanged.
    /// </summary>
    public void remove_IsAvailableChanged(ISuperXDetectorEvents_IsAvailableChangedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        // Count is read before any removal. The loop stops right after removing an entry, so the
        // stale bound is never used to index the shortened list.
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          ISuperXDetectorEvents_SinkHelper EvSink = (IomAcquisitionEdxRCW.ISuperXDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_IsAvailableChangedDelegate != null && EvSink.m_IsAvailableChangedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            // Count is the size before removal. For example, with three sinks, one is removed and
            // the connection stays. With one sink, the list is now empty, so the connection point
            // is released and both fields reset, and the next add runs Init again.
            if (count > 1)
              break;
            // ReleaseComObject drops this wrapper's reference to the connection point right away
            // rather than waiting for garbage collection.
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Same flow as IsAvailableChanged, but the delegate goes in the IsEnabledChanged field. A
    /// helper stores only the delegate of the kind it was added for, so each remove method matches
    /// only sinks its own add created.
    /// </summary>
    public void add_IsEnabledChanged(ISuperXDetectorEvents_IsEnabledChangedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        ISuperXDetectorEvents_SinkHelper EvSink = new ISuperXDetectorEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_IsEnabledChangedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    /// <summary>
    /// The last-sink rule counts all sinks of every event kind, so the connection stays open while
    /// any handler of any kind remains.
    /// </summary>
    public void remove_IsEnabledChanged(ISuperXDetectorEvents_IsEnabledChangedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          ISuperXDetectorEvents_SinkHelper EvSink = (IomAcquisitionEdxRCW.ISuperXDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_IsEnabledChangedDelegate != null && EvSink.m_IsEnabledChangedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Each kind of handler gets its own Advise connection even though all of them share one
    /// connection point.
    /// </summary>
    public void add_InsertionStateChanged(ISuperXDetectorEvents_InsertionStateChangedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        ISuperXDetectorEvents_SinkHelper EvSink = new ISuperXDetectorEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_InsertionStateChangedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    public void remove_InsertionStateChanged(ISuperXDetectorEvents_InsertionStateChangedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          ISuperXDetectorEvents_SinkHelper EvSink = (IomAcquisitionEdxRCW.ISuperXDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_InsertionStateChangedDelegate != null && EvSink.m_InsertionStateChangedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }
    /// <summary>
    /// ConnectedChanged follows the same lazy-connect and per-handler Advise pattern as the other
    /// events on this interface.
    /// </summary>
    public void add_ConnectedChanged(ISuperXDetectorEvents_ConnectedChangedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        ISuperXDetectorEvents_SinkHelper EvSink = new ISuperXDetectorEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_ConnectedChangedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    public void remove_ConnectedChanged(ISuperXDetectorEvents_ConnectedChangedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          ISuperXDetectorEvents_SinkHelper EvSink = (IomAcquisitionEdxRCW.ISuperXDetectorEvents_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_ConnectedChangedDelegate != null && EvSink.m_ConnectedChangedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException if the object is not a connection point container. Only
    /// a weak reference is kept, and nothing connects until the first add.
    /// </summary>
    public ISuperXDetectorEvents_EventProvider(object ConnectionPointContainer_Renamed) {
      m_wkConnectionPointContainer = new System.WeakReference(
        (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
        ConnectionPointContainer_Renamed);
    }

    /// <summary>
    /// Unadvises every remaining sink, then releases the connection point. A provider that was
    /// never subscribed, or whose handlers were all removed, has nothing to undo. SuppressFinalize
    /// runs outside the lock.
    /// </summary>
    public void Dispose() {
      lock(this) {
        if (m_ConnectionPoint != null) {
          foreach (IomAcquisitionEdxRCW.ISuperXDetectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
  /// COM calls OnStopped and OnFailed on this object. Each call is forwarded to the stored delegate
  /// if one is set, and otherwise does nothing. ClassInterfaceType.None means COM sees only
  /// IEdxTaskEvents2.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
  public sealed class IEdxTaskEvents2_SinkHelper : IEdxTaskEvents2
  {
    /// <summary>
    /// The provider fills in only the delegate for the event the helper was created for; the other
    /// stays null.
    /// </summary>
    public IEdxTaskEvents2_OnStoppedEventHandler m_OnStoppedDelegate;

    public IEdxTaskEvents2_OnFailedEventHandler m_OnFailedDelegate;

    /// <summary>
    /// Set from Advise and passed back to Unadvise when this helper is removed or the provider is
    /// disposed.
    /// </summary>
    public int m_dwCookie;

    public void OnStopped() {
      if (m_OnStoppedDelegate != null)
      {
        m_OnStoppedDelegate();
        return;
      }
    }

    /// <summary>
    /// Reason and Message are handed to the delegate unchanged.
    /// </summary>
    public void OnFailed(int Reason, string Message) {
      if (m_OnFailedDelegate != null)
      {
        m_OnFailedDelegate(Reason, Message);
        return;
      }
    }

    /// <summary>
    /// Internal, so only providers in this assembly create helpers; both delegates start null and
    /// the cookie starts at 0 until Advise assigns one.
    /// </summary>
    internal IEdxTaskEvents2_SinkHelper() {
      m_dwCookie = 0;
      m_OnStoppedDelegate = null;
      m_OnFailedDelegate = null;
    }
  }

  internal sealed partial class IEdxTaskEvents2_EventProvider : IEdxTaskEvents2_Event, IDisposable
  {
    /// <summary>
    /// Same field roles as in the detector provider: weak container, sink list and connection
    /// point, with the list and connection point null together.
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    private void Init() {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint ipCP = null;
      // The outgoing interface identifier for the second task event interface, distinct from the
      // one used by IEdxTaskEvents_EventProvider.
      System.Guid IID_IEdxTaskEvents2 = new System.Guid(new byte[] { 66, 180, 187, 2, 39, 45, 131, 68, 153, 46, 145, 0, 177, 114, 98, 61 });
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_IEdxTaskEvents2, out ipCP);
      m_ConnectionPoint = ipCP;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Adds one Advise connection per handler, connecting on first use through Init.
    /// </summary>
    public void add_OnStopped(IEdxTaskEvents2_OnStoppedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        IEdxTaskEvents2_SinkHelper EvSink = new IEdxTaskEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_OnStoppedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }
    /// <summary>
    /// Removes the first sink whose OnStopped delegate equals OldSink. When it was the only sink of
    /// either kind, the connection point is released.
    /// </summary>
    public void remove_OnStopped(IEdxTaskEvents2_OnStoppedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          IEdxTaskEvents2_SinkHelper EvSink = (IomAcquisitionEdxRCW.IEdxTaskEvents2_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_OnStoppedDelegate != null && EvSink.m_OnStoppedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// OnFailed handlers get their own sinks; the sink helper forwards Reason and Message to them.
    /// </summary>
    public void add_OnFailed(IEdxTaskEvents2_OnFailedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        IEdxTaskEvents2_SinkHelper EvSink = new IEdxTaskEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_OnFailedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    /// <summary>
    /// Matches only sinks created by add_OnFailed, since OnStopped sinks leave m_OnFailedDelegate
    /// null.
    /// </summary>
    public void remove_OnFailed(IEdxTaskEvents2_OnFailedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          IEdxTaskEvents2_SinkHelper EvSink = (IomAcquisitionEdxRCW.IEdxTaskEvents2_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_OnFailedDelegate != null && EvSink.m_OnFailedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Keeps only a weak reference to the task's container; the cast fails with
    /// InvalidCastException if the object is not one.
    /// </summary>
    public IEdxTaskEvents2_EventProvider(object ConnectionPointContainer_Renamed) {
      m_wkConnectionPointContainer = new
        System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
        ConnectionPointContainer_Renamed);
    }

    /// <summary>
    /// Unadvises every remaining OnStopped and OnFailed sink before releasing the connection point.
    /// </summary>
    public void Dispose() {
      lock(this) {
        if (m_ConnectionPoint != null) {
          foreach (IomAcquisitionEdxRCW.IEdxTaskEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
  /// Receives state-change and error callbacks from COM and forwards each one to its delegate when
  /// set; with no delegate the callback is ignored.
  /// </summary>
  [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
  public sealed class IEdxTaskEvents_SinkHelper : IEdxTaskEvents
  {
    public IEdxTaskEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

    public IEdxTaskEvents_OnErrorEventHandler m_OnErrorDelegate;

    public int m_dwCookie;

    /// <summary>
    /// TaskState comes from a referenced assembly and is passed to the handler as received.
    /// </summary>
    public void OnStateChanged(TaskState State) {
      if (m_OnStateChangedDelegate != null)
      {
        m_OnStateChangedDelegate(State);
        return;
      }
    }
    /// <summary>
    /// OnError carries no arguments, so the handler learns only that an error occurred.
    /// </summary>
    public void OnError() {
      if (m_OnErrorDelegate != null)
      {
        m_OnErrorDelegate();
        return;
      }
    }

    /// <summary>
    /// Starts with no delegates and a zero cookie; the provider sets the cookie after Advise.
    /// </summary>
    internal IEdxTaskEvents_SinkHelper() {
      m_dwCookie = 0;
      m_OnStateChangedDelegate = null;
      m_OnErrorDelegate = null;
    }
  }

  internal sealed partial class IEdxTaskEvents_EventProvider : IEdxTaskEvents_Event, IDisposable
  {
    /// <summary>
    /// A null connection point here again means not yet connected, or disconnected after the last
    /// handler was removed.
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    private void Init() {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint ipCP = null;
      // The outgoing interface identifier for the first task event interface; it must match what
      // the task object exposes.
      System.Guid IID_IEdxTaskEvents = new System.Guid(new byte[] { 1, 77, 85, 110, 25, 183, 210, 64, 174, 210, 0, 122, 194, 9, 35, 39 });
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref IID_IEdxTaskEvents, out ipCP);
      m_ConnectionPoint = ipCP;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Each state-change handler gets its own sink and cookie.
    /// </summary>
    public void add_OnStateChanged(IEdxTaskEvents_OnStateChangedEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        IEdxTaskEvents_SinkHelper EvSink = new IEdxTaskEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_OnStateChangedDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    /// <summary>
    /// OldSink is compared with Equals, so a different delegate instance wrapping the same target
    /// and method still matches.
    /// </summary>
    public void remove_OnStateChanged(IEdxTaskEvents_OnStateChangedEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          IEdxTaskEvents_SinkHelper EvSink = (IomAcquisitionEdxRCW.IEdxTaskEvents_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_OnStateChangedDelegate != null && EvSink.m_OnStateChangedDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// Error handlers use the same lazy Init and per-handler Advise as state-change handlers.
    /// </summary>
    public void add_OnError(IEdxTaskEvents_OnErrorEventHandler NewSink) {
      lock(this)
      {
        if (m_ConnectionPoint == null)
          Init();
        IEdxTaskEvents_SinkHelper EvSink = new IEdxTaskEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(EvSink, out cookie);
        EvSink.m_dwCookie = cookie;
        EvSink.m_OnErrorDelegate = NewSink;
        m_aEventSinkHelpers.Add(EvSink);
      }
    }

    /// <summary>
    /// If the removed sink was the only one left, the connection point is released and both fields
    /// return to null.
    /// </summary>
    public void remove_OnError(IEdxTaskEvents_OnErrorEventHandler OldSink) {
      lock(this)
      {
        if (m_aEventSinkHelpers == null)
          return;
        int count = m_aEventSinkHelpers.Count;
        for (int index = 0; index < count; ++index)
        {
          IEdxTaskEvents_SinkHelper EvSink = (IomAcquisitionEdxRCW.IEdxTaskEvents_SinkHelper)m_aEventSinkHelpers[index];
          if (EvSink.m_OnErrorDelegate != null && EvSink.m_OnErrorDelegate.Equals(OldSink))
          {
            m_aEventSinkHelpers.RemoveAt(index);
            m_ConnectionPoint.Unadvise(EvSink.m_dwCookie);
            if (count > 1)
              break;
            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
            m_ConnectionPoint = null;
            m_aEventSinkHelpers = null;
            break;
          }
        }
      }
    }

    /// <summary>
    /// The task object's container is held weakly; no connection is made here.
    /// </summary>
    public IEdxTaskEvents_EventProvider(object ConnectionPointContainer_Renamed) {
      m_wkConnectionPointContainer = new
        System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)
        ConnectionPointContainer_Renamed);
    }

    /// <summary>
    /// Undoes every outstanding Advise before releasing, so no sink of this provider stays
    /// registered with the task.
    /// </summary>
    public void Dispose() {
      lock(this) {
        if (m_ConnectionPoint != null) {
          foreach (IomAcquisitionEdxRCW.IEdxTaskEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      System.GC.SuppressFinalize(this);
    }
  }
}
