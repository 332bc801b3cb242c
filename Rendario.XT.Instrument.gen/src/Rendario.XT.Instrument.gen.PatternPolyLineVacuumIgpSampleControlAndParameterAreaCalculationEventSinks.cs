/*
 * Connects .NET event handlers to COM connection points for four source interfaces. Each provider
 * keeps the object it was built with, cast to IConnectionPointContainer. The first add accessor
 * looks up the connection point, and every add advises a fresh sink helper that holds one delegate
 * and records its cookie in a list. A remove unadvises the first helper whose matching delegate
 * equals the one given, and releases the connection point once the list is empty, so the next add
 * looks it up again. Add, remove and Dispose all hold the monitor of the provider instance.
 */
namespace Rendario.XT.Instrument.gen
{

  // Event Provider
  //----------------
  internal sealed partial class IPatternPolyLineEvents_EventProvider : IPatternPolyLineEvents_Event, System.IDisposable
  {
    /// <summary>
    /// Set once by the constructor and never cleared, so Init can look the connection point up
    /// again after a release.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One list holds the sink helpers of every event of this interface, and each entry carries one
    /// delegate and one cookie. It is null whenever m_ConnectionPoint is null.
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null until the first add and again after the last remove or Dispose. Add accessors test it
    /// to decide whether Init must run.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Runs only from add accessors, under the instance lock, when no connection point is held. It
    /// creates the helper list together with the connection point, so the two fields are non-null
    /// together.
    /// </summary>
    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // The 16 bytes form the identifier of the outgoing interface that FindConnectionPoint is
      // asked for. The Guid constructor requires exactly 16.
      System.Guid eventsId = new System.Guid(new byte[] { 13, 101, 143, 129, 80, 30, 154, 78, 141, 191, 71, 57, 96, 212, 239, 115 });
      // The connection point is received into a local and then stored in the field.
      m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out tmp);
      m_ConnectionPoint = tmp;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Each call advises a new sink of its own, even for a delegate that is already attached.
    /// Adding the same delegate twice therefore creates two sinks, and it takes two removes to
    /// detach both.
    /// </summary>
    public void add_OnError(IPatternPolyLineEvents_OnErrorEventHandler eventDelegate)
    {
      // Taking the monitor on this instance serializes add, remove and Dispose, so the list and
      // the connection point change together. The finally block below releases it even if Advise
      // throws.
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        // A separate helper per handler means an OnStateChanged call from the source reaches this
        // sink too. It is dropped here because only m_OnErrorDelegate is set.
        IPatternPolyLineEvents_SinkHelper eventSinkHelper = new IPatternPolyLineEvents_SinkHelper();
        int cookie = 0;
        // Advise gives the source a reference to the sink and returns the cookie needed to
        // unadvise it. If it throws, nothing has been added to the list yet.
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // The delegate is set after Advise. An event arriving in between hits a null field, and
        // the sink's null check turns it into a no-op.
        eventSinkHelper.m_OnErrorDelegate = eventDelegate;
        // Listing the helper is what lets remove and Dispose find its cookie later.
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnError event handler.
    public void remove_OnError(IPatternPolyLineEvents_OnErrorEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // Null means no add has run yet, or everything was released. Removing then does nothing.
        if (m_aEventSinkHelpers != null)
        {
          // The count is read before any removal, so in the test below a value of 1 means the list
          // is empty after RemoveAt.
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          // With an empty list the do-while body must not run, because indexing element 0 would
          // throw.
          if (0 < count)
          {
            do
            {
              IPatternPolyLineEvents_SinkHelper eventSinkHelper = (IPatternPolyLineEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Helpers added for other events have a null m_OnErrorDelegate and are skipped.
              // Delegate.Equals compares target and method, so a handler built from the same
              // method on the same object matches; a null eventDelegate matches nothing.
              if (eventSinkHelper.m_OnErrorDelegate != null && eventSinkHelper.m_OnErrorDelegate.Equals(eventDelegate) == true)
              {
                // The helper is removed from the list before it is unadvised. The local still
                // holds the helper, so its cookie remains available for the next line.
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                // Example: one OnError helper and one OnStateChanged helper give count 2. Removing
                // the OnError helper keeps the connection point. Removing the remaining helper
                // later sees count 1 and releases it.
                if (count <= 1)
                {
                  // Releasing the runtime callable wrapper and nulling both fields returns the
                  // provider to its initial state. The next add then calls Init again.
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                // Only the first match is removed, so one remove detaches exactly one sink.
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
    // Add an OnStateChanged event handler.
    public void add_OnStateChanged(IPatternPolyLineEvents_OnStateChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // Same lazy set-up as add_OnError. Whichever event is added first opens the single
        // connection point that the provider shares.
        if (m_ConnectionPoint == null)
          Init();

        IPatternPolyLineEvents_SinkHelper eventSinkHelper = new IPatternPolyLineEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Only the state-changed slot is filled, so this sink ignores OnError calls.
        eventSinkHelper.m_OnStateChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnStateChanged event handler.
    public void remove_OnStateChanged(IPatternPolyLineEvents_OnStateChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              IPatternPolyLineEvents_SinkHelper eventSinkHelper = (IPatternPolyLineEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Matching works as in remove_OnError but on m_OnStateChangedDelegate, so OnError
              // helpers are never taken here.
              if (eventSinkHelper.m_OnStateChangedDelegate != null && eventSinkHelper.m_OnStateChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                // Because the list is shared across events, this releases only when no sink of
                // either event remains.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Does no COM work. The cast throws InvalidCastException if the object is not an
    /// IConnectionPointContainer, and the connection point is looked up only on the first add.
    /// </summary>
    public IPatternPolyLineEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// Unadvises every sink still listed, whichever event it serves, then releases the connection
    /// point. If nothing is connected it does nothing, so repeated calls are harmless.
    /// </summary>
    public void Dispose()
    {
      // lock(this) uses the same monitor as Monitor.Enter(this) in the accessors, so Dispose
      // cannot interleave with an add or a remove.
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          // Each element is cast to the helper type. Its stored cookie tells the connection point
          // which advise to undo.
          foreach (IPatternPolyLineEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          // The container is kept, so an add after Dispose would run Init and connect again.
          m_aEventSinkHelpers = null;
        }
      }
      // Called after the lock is released, on every call, whether or not a connection was open.
      System.GC.SuppressFinalize(this);
    }
  }
  //================================================
  // ComSourceInterfaces sink helper for interface
  // IVacuumIgpEvents.
  //================================================
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class IVacuumIgpEvents_SinkHelper : IVacuumIgpEvents
  {
    /// <summary>
    /// Each delegate field serves one event. A helper created by an add in this file gets exactly
    /// one of them set.
    /// </summary>
    public IVacuumIgpEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
    public IVacuumIgpEvents_OnPressureBandChangedEventHandler m_OnPressureBandChangedDelegate;
    public IVacuumIgpEvents_OnPressureChangedEventHandler m_OnPressureChangedDelegate;
    public IVacuumIgpEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;
    /// <summary>
    /// Stores the Advise cookie. IVacuumIgpEvents_EventProvider reads it back to unadvise this
    /// sink.
    /// </summary>
    public int m_dwCookie;


    public void OnStateChanged(VacuumIgpState newState)
    {
      // If no handler is set the event is dropped. The return after the call makes no difference,
      // since nothing follows the if block.
      if (m_OnStateChangedDelegate != null)
      {
        m_OnStateChangedDelegate(newState);
        return;
      }
    }

    public void OnPressureBandChanged(VacuumPressureBand newBand)
    {
      if (m_OnPressureBandChangedDelegate != null)
      {
        m_OnPressureBandChangedDelegate(newBand);
        return;
      }
    }

    /// <summary>
    /// The pressure value reaches the handler as the double it arrived as, with no unit change or
    /// rounding here.
    /// </summary>
    public void OnPressureChanged(double newValue)
    {
      if (m_OnPressureChangedDelegate != null)
      {
        m_OnPressureChangedDelegate(newValue);
        return;
      }
    }

    /// <summary>
    /// The VacuumDeviceColor value is forwarded unconverted.
    /// </summary>
    public void OnColorChanged(VacuumDeviceColor newColor)
    {
      if (m_OnColorChangedDelegate != null)
      {
        m_OnColorChangedDelegate(newColor);
        return;
      }
    }

    /// <summary>
    /// Starts with every slot null and the cookie at 0 until the provider fills them.
    /// </summary>
    internal IVacuumIgpEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_OnStateChangedDelegate = null;
      m_OnPressureBandChangedDelegate = null;
      m_OnPressureChangedDelegate = null;
      m_OnColorChangedDelegate = null;
    }
  }
  // Event Provider
  //----------------
  internal sealed partial class IVacuumIgpEvents_EventProvider : IVacuumIgpEvents_Event, System.IDisposable
  {
    /// <summary>
    /// These three fields follow the same rules as in the polyline provider: the container is
    /// fixed, and the list and the connection point are null or non-null together.
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // The identifier for this provider's source interface. The Guid constructor requires exactly
      // 16 bytes.
      System.Guid eventsId = new System.Guid(new byte[] { 104, 26, 113, 11, 17, 229, 180, 73, 160, 204, 90, 186, 167, 251, 152, 189 });
      m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out tmp);
      m_ConnectionPoint = tmp;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Lazily opens the connection point, then advises one new sink that carries only this handler,
    /// all under the instance lock.
    /// </summary>
    public void add_OnStateChanged(IVacuumIgpEvents_OnStateChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        IVacuumIgpEvents_SinkHelper eventSinkHelper = new IVacuumIgpEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // An event arriving between Advise and this assignment finds a null delegate and is
        // ignored.
        eventSinkHelper.m_OnStateChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnStateChanged event handler.
    public void remove_OnStateChanged(IVacuumIgpEvents_OnStateChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        // A null list means there is nothing to remove: either nothing was added or the last sink
        // was released.
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              IVacuumIgpEvents_SinkHelper eventSinkHelper = (IVacuumIgpEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Only helpers whose state-changed slot equals eventDelegate qualify. Helpers from
              // the other three add accessors have null here.
              if (eventSinkHelper.m_OnStateChangedDelegate != null && eventSinkHelper.m_OnStateChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                // The count was read before RemoveAt. Example: with state and pressure sinks,
                // count is 2, so the connection point survives this removal.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
    // Add an OnPressureBandChanged event handler.
    public void add_OnPressureBandChanged(IVacuumIgpEvents_OnPressureBandChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        IVacuumIgpEvents_SinkHelper eventSinkHelper = new IVacuumIgpEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Sets only the band slot. Because each sink is advised on its own, every source event
        // reaches all sinks, and each keeps only its own kind.
        eventSinkHelper.m_OnPressureBandChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnPressureBandChanged event handler.
    public void remove_OnPressureBandChanged(IVacuumIgpEvents_OnPressureBandChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              IVacuumIgpEvents_SinkHelper eventSinkHelper = (IVacuumIgpEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Same first-match search on the band delegate. Breaking after the first hit means
              // duplicates need one remove each.
              if (eventSinkHelper.m_OnPressureBandChangedDelegate != null && eventSinkHelper.m_OnPressureBandChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
    // Add an OnPressureChanged event handler.
    public void add_OnPressureChanged(IVacuumIgpEvents_OnPressureChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        IVacuumIgpEvents_SinkHelper eventSinkHelper = new IVacuumIgpEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Every added handler costs one more Advise on the same connection point. Example: two
        // pressure handlers mean two sinks and two cookies.
        eventSinkHelper.m_OnPressureChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnPressureChanged event handler.
    public void remove_OnPressureChanged(IVacuumIgpEvents_OnPressureChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              IVacuumIgpEvents_SinkHelper eventSinkHelper = (IVacuumIgpEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Matches on the pressure slot only, so removing a pressure handler never detaches a
              // color or state sink.
              if (eventSinkHelper.m_OnPressureChangedDelegate != null && eventSinkHelper.m_OnPressureChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
    // Add an OnColorChanged event handler.
    public void add_OnColorChanged(IVacuumIgpEvents_OnColorChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        IVacuumIgpEvents_SinkHelper eventSinkHelper = new IVacuumIgpEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // The color handler gets its own sink and cookie, like the other three events.
        eventSinkHelper.m_OnColorChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnColorChanged event handler.
    public void remove_OnColorChanged(IVacuumIgpEvents_OnColorChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              IVacuumIgpEvents_SinkHelper eventSinkHelper = (IVacuumIgpEvents_SinkHelper)m_aEventSinkHelpers[index];
              if (eventSinkHelper.m_OnColorChangedDelegate != null && eventSinkHelper.m_OnColorChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                // The last sink of any event releases the connection point and nulls the list. The
                // next add of any event calls Init again.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Only stores the container after the cast. No connection is made until the first add.
    /// </summary>
    public IVacuumIgpEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// Unadvises all listed sinks across all four events with their cookies, then releases the
    /// connection point under the same monitor the accessors use.
    /// </summary>
    public void Dispose()
    {
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          // Each cookie is the one recorded at Advise time, so each sink is unadvised exactly once
          // here.
          foreach (IVacuumIgpEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Runs outside the lock and regardless of whether anything was connected.
      System.GC.SuppressFinalize(this);
    }
  }
  //================================================
  // ComSourceInterfaces sink helper for interface
  // ISampleControlEvents.
  //================================================
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class ISampleControlEvents_SinkHelper : ISampleControlEvents
  {
    /// <summary>
    /// Three event slots and one cookie. Each helper created by ISampleControlEvents_EventProvider
    /// fills one slot.
    /// </summary>
    public ISampleControlEvents_AvailableSamplesChangedEventHandler m_AvailableSamplesChangedDelegate;
    public ISampleControlEvents_ActiveSampleChangedEventHandler m_ActiveSampleChangedDelegate;
    public ISampleControlEvents_AllowedSamplesChangedEventHandler m_AllowedSamplesChangedDelegate;
    public int m_dwCookie;


    public void AvailableSamplesChanged(string[] samples)
    {
      if (m_AvailableSamplesChangedDelegate != null)
      {
        // The array is handed straight to the handler; no copy is made in this method.
        m_AvailableSamplesChangedDelegate(samples);
        return;
      }
    }

    /// <summary>
    /// The sample name string passes through unchanged. With no handler the call does nothing.
    /// </summary>
    public void ActiveSampleChanged(string strActiveSample)
    {
      if (m_ActiveSampleChangedDelegate != null)
      {
        m_ActiveSampleChangedDelegate(strActiveSample);
        return;
      }
    }

    /// <summary>
    /// Forwarded the same way as AvailableSamplesChanged, with no check of the array's contents or
    /// length.
    /// </summary>
    public void AllowedSamplesChanged(string[] samples)
    {
      if (m_AllowedSamplesChangedDelegate != null)
      {
        m_AllowedSamplesChangedDelegate(samples);
        return;
      }
    }

    /// <summary>
    /// Begins with no handlers and a cookie of 0.
    /// </summary>
    internal ISampleControlEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_AvailableSamplesChangedDelegate = null;
      m_ActiveSampleChangedDelegate = null;
      m_AllowedSamplesChangedDelegate = null;
    }
  }
  // Event Provider
  //----------------
  internal sealed partial class ISampleControlEvents_EventProvider : ISampleControlEvents_Event, System.IDisposable
  {
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // The identifier handed to FindConnectionPoint for this source interface. It is used only
      // here, on the first add after no connection is held.
      System.Guid eventsId = new System.Guid(new byte[] { 244, 222, 24, 193, 83, 225, 25, 74, 131, 163, 138, 30, 65, 236, 127, 40 });
      m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out tmp);
      m_ConnectionPoint = tmp;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Adds one sink per call. Init runs first if no connection point is held, so the list exists
    /// before Add.
    /// </summary>
    public void add_AvailableSamplesChanged(ISampleControlEvents_AvailableSamplesChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        ISampleControlEvents_SinkHelper eventSinkHelper = new ISampleControlEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Only the available-samples slot is set, so this sink ignores the other two events.
        eventSinkHelper.m_AvailableSamplesChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an AvailableSamplesChanged event handler.
    public void remove_AvailableSamplesChanged(ISampleControlEvents_AvailableSamplesChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              ISampleControlEvents_SinkHelper eventSinkHelper = (ISampleControlEvents_SinkHelper)m_aEventSinkHelpers[index];
              // A null eventDelegate never matches, because the null check on the slot comes first
              // and Delegate.Equals(null) is false.
              if (eventSinkHelper.m_AvailableSamplesChangedDelegate != null && eventSinkHelper.m_AvailableSamplesChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                // Releases only when the list held exactly one helper before removal, so sinks of
                // the other sample events keep the connection alive.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
    // Add an ActiveSampleChanged event handler.
    public void add_ActiveSampleChanged(ISampleControlEvents_ActiveSampleChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        ISampleControlEvents_SinkHelper eventSinkHelper = new ISampleControlEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Fills only the active-sample slot of a new sink advised just for this handler.
        eventSinkHelper.m_ActiveSampleChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an ActiveSampleChanged event handler.
    public void remove_ActiveSampleChanged(ISampleControlEvents_ActiveSampleChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              ISampleControlEvents_SinkHelper eventSinkHelper = (ISampleControlEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Searches from index 0 and stops at the first equal delegate, so the earliest added
              // duplicate is removed first.
              if (eventSinkHelper.m_ActiveSampleChangedDelegate != null && eventSinkHelper.m_ActiveSampleChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }
    // Add an AllowedSamplesChanged event handler.
    public void add_AllowedSamplesChanged(ISampleControlEvents_AllowedSamplesChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        ISampleControlEvents_SinkHelper eventSinkHelper = new ISampleControlEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // Fills only the allowed-samples slot. Its sink shares the one connection point with the
        // other sample events.
        eventSinkHelper.m_AllowedSamplesChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an AllowedSamplesChanged event handler.
    public void remove_AllowedSamplesChanged(ISampleControlEvents_AllowedSamplesChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              ISampleControlEvents_SinkHelper eventSinkHelper = (ISampleControlEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Helpers from the other two add accessors have null in this slot and are passed
              // over.
              if (eventSinkHelper.m_AllowedSamplesChangedDelegate != null && eventSinkHelper.m_AllowedSamplesChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Keeps the container for Init. The cast fails at once if the object is not an
    /// IConnectionPointContainer.
    /// </summary>
    public ISampleControlEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// Undoes every listed Advise, releases the connection point and clears the list, all under the
    /// instance lock. When nothing is connected it does nothing.
    /// </summary>
    public void Dispose()
    {
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          foreach (ISampleControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      System.GC.SuppressFinalize(this);
    }
  }
  //================================================
  // ComSourceInterfaces sink helper for interface
  // IParameterAreaCalculationEvents.
  //================================================
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class IParameterAreaCalculationEvents_SinkHelper : IParameterAreaCalculationEvents
  {
    /// <summary>
    /// The only event slot. Every helper this provider creates has it set.
    /// </summary>
    public IParameterAreaCalculationEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
    public int m_dwCookie;


    /// <summary>
    /// The enParameterAreaCalculation value is forwarded unconverted when a handler is set.
    /// </summary>
    public void OnValueChanged(enParameterAreaCalculation eArea)
    {
      if (m_OnValueChangedDelegate != null)
      {
        m_OnValueChangedDelegate(eArea);
        return;
      }
    }

    /// <summary>
    /// Starts with no handler and no cookie.
    /// </summary>
    internal IParameterAreaCalculationEvents_SinkHelper()
    {
      m_dwCookie = 0;
      m_OnValueChangedDelegate = null;
    }
  }
  // Event Provider
  //----------------
  internal sealed partial class IParameterAreaCalculationEvents_EventProvider : IParameterAreaCalculationEvents_Event, System.IDisposable
  {
    private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    private System.Collections.ArrayList m_aEventSinkHelpers;
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    private void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
      // Builds the identifier of this provider's source interface from 16 bytes for
      // FindConnectionPoint.
      System.Guid eventsId = new System.Guid(new byte[] { 240, 244, 206, 190, 203, 109, 111, 71, 181, 43, 153, 62, 119, 149, 183, 136 });
      m_ConnectionPointContainer.FindConnectionPoint(ref eventsId, out tmp);
      m_ConnectionPoint = tmp;
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// With a single event, each call still advises its own sink. Two handlers mean two sinks and
    /// two callbacks per source event.
    /// </summary>
    public void add_OnValueChanged(IParameterAreaCalculationEvents_OnValueChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_ConnectionPoint == null)
          Init();

        IParameterAreaCalculationEvents_SinkHelper eventSinkHelper = new IParameterAreaCalculationEvents_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
        eventSinkHelper.m_dwCookie = cookie;
        // The delegate is assigned after Advise. Until then the sink's null check drops any event.
        eventSinkHelper.m_OnValueChangedDelegate = eventDelegate;
        m_aEventSinkHelpers.Add(eventSinkHelper);
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    // Remove an OnValueChanged event handler.
    public void remove_OnValueChanged(IParameterAreaCalculationEvents_OnValueChangedEventHandler eventDelegate)
    {
      System.Threading.Monitor.Enter(this);
      try
      {
        if (m_aEventSinkHelpers != null)
        {
          // The count is taken before removal, so a value of 1 marks the last remaining sink.
          int count = m_aEventSinkHelpers.Count;
          int index = 0;
          if (0 < count)
          {
            do
            {
              IParameterAreaCalculationEvents_SinkHelper eventSinkHelper = (IParameterAreaCalculationEvents_SinkHelper)m_aEventSinkHelpers[index];
              // Every listed helper has this slot set, so the first one whose delegate equals
              // eventDelegate is removed.
              if (eventSinkHelper.m_OnValueChangedDelegate != null && eventSinkHelper.m_OnValueChangedDelegate.Equals(eventDelegate) == true)
              {
                m_aEventSinkHelpers.RemoveAt(index);
                m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);

                // Example: with two handlers added, the first remove sees count 2 and keeps the
                // connection. The second sees count 1 and releases it, nulling the list.
                if (count <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
              index++;
            } while (index < count);
          }
        }
      }
      finally
      {
        System.Threading.Monitor.Exit(this);
      }
    }

    /// <summary>
    /// Stores the cast container. No connection is made until the first add.
    /// </summary>
    public IParameterAreaCalculationEvents_EventProvider(object container)
    {
      m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
    }

    /// <summary>
    /// Unadvises each listed sink and releases the connection point under the instance lock. A
    /// later add would reconnect through Init, because the container is kept.
    /// </summary>
    public void Dispose()
    {
      lock (this)
      {
        if (m_ConnectionPoint != null)
        {
          foreach (IParameterAreaCalculationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Reached on every call, after the lock is released.
      System.GC.SuppressFinalize(this);
    }
  }

}
