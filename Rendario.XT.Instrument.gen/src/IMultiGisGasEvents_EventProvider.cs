/*
 * Bridges COM connection-point events to .NET events for one event interface. Each handler
 * attached to any of the eight events gets its own sink helper, which is advised on the connection
 * point and kept in a list together with its cookie. The point is looked up from the container on
 * the first add. It is released when the last sink is removed, in Dispose, or in the finalizer.
 * Every add and remove accessor locks the provider instance, so through those accessors only one
 * thread at a time changes the list, the point or runs Init. The COM source then calls a helper,
 * which forwards the call to its stored delegate.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{
  /// <summary>
  ///This class contains the methods that support connection point containment,
  /// adding/removing sinks to connection points, and event firing.
  /// </summary>
  internal sealed class IMultiGisGasEvents_EventProvider : IMultiGisGasEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once by the constructor and never replaced. Init queries it again each time a handler is
    /// added while no point is held.
    /// </summary>
    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One sink helper per attached handler, kept in attach order and shared by all eight events.
    /// It is null before the first add and again after the last remove, which is how Cleanup and
    /// the remove accessors tell that nothing is held.
    /// </summary>
    ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null until Init runs and again after the last sink is removed. The add accessors treat null
    /// as the signal to call Init.
    /// </summary>
    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Called only from an add accessor, under the instance lock, when no point is held. At that
    /// moment the list is null as well.
    /// </summary>
    void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
      // Interface id of the event interface whose connection point is requested. The bytes map to
      // the Guid fields in the order that the Guid(byte[]) constructor defines.
      Guid guid = new Guid(new byte[] { 166, 181, 188, 13, 182, 234, 126, 70, 180, 182, 230, 235, 21, 147, 246, 80 });
      // If the container throws, the exception leaves through the add accessor's finally, so the
      // lock is released and both fields stay null.
      m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnPoint);
      m_ConnectionPoint = pConnPoint;
      // A fresh list, so a point obtained again after the last remove starts with no sinks.
      m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Exceptions are swallowed because an exception escaping the finalizer thread ends the
    /// process. Dispose suppresses this finalizer once Cleanup has returned.
    /// </summary>
    ~IMultiGisGasEvents_EventProvider()
    {
      try
      {
        Cleanup();
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// Unadvises every listed sink by its cookie and then releases the point. It does nothing when
    /// the list is null, which covers both a provider that was never initialised and one whose
    /// handlers were all removed. It leaves both fields as they are.
    /// </summary>
    void Cleanup()
    {
      if (m_aEventSinkHelpers != null)
      {
        int nCount = m_aEventSinkHelpers.Count;
        // The list is not modified inside this loop, so the count read once stays valid.
        for (int i = 0; i < nCount; i++)
        {
          IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
          // A failed Unadvise is skipped so the remaining sinks are still disconnected and the
          // point is still released.
          try
          {
            m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
          }
          catch (Exception)
          {
          }
        }
        // Runs after the loop, so each Unadvise call above still has a live point to call on.
        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
      }
    }

    ///IMultiGisGasEvents_Event Members

    /// <summary>
    ///Event IMultiGisGasEvents_OnStateChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnStateChangedEventHandler OnStateChanged
    {
      // Each add creates a separate sink and makes a separate Advise call, even for a handler that
      // is already attached. Attaching the same delegate twice gives two sinks, so it is called
      // twice per event.
      add
      {
        // Locks on the provider instance itself. The finally below releases the lock even when
        // Init or Advise throws.
        System.Threading.Monitor.Enter(this);
        try
        {
          // Covers the first subscription and any subscription made after the last handler was
          // removed.
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          // The connection point returns a cookie that identifies this sink for Unadvise. If
          // Advise throws, the helper is never added to the list.
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          // The delegate is stored after Advise, so a callback that arrives in between finds a
          // null field and the helper does nothing.
          sinkhelper.m_OnStateChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      // Finds the first sink whose delegate for this event equals the given one, unadvises it and
      // stops. A null or unknown handler matches nothing, and the call then has no effect.
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            // This is the count before removal, which is why the last-sink test below compares it
            // with 1.
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Only this event's delegate field is compared, so a sink created for another event
              // never matches, even if the same delegate instance was attached there.
              if ((sinkhelper.m_OnStateChangedDelegate != null) && sinkhelper.m_OnStateChangedDelegate.Equals(value))
              {
                // The sink leaves the list before Unadvise, so if Unadvise throws, the sink is
                // already gone from the list.
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                // True only when the removed sink was the last one. Example: with three handlers
                // attached across any events, removing one sees nCount 3 and keeps the point.
                // Removing the final one sees nCount 1, releases the point and nulls both fields,
                // so the next add runs Init again.
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                // The list has just shortened, so nCount no longer matches it. Leaving the loop
                // here stops it from indexing past the end.
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnActualTemperatureChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnActualTemperatureChangedEventHandler OnActualTemperatureChanged
    {
      // Same pattern as OnStateChanged. Only the helper field it sets and compares differs.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnActualTemperatureChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      // The shared list holds sinks of all eight events, so nCount counts them all. The point
      // stays held while any event still has a handler.
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnActualTemperatureChangedDelegate != null) && sinkhelper.m_OnActualTemperatureChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnTargetTemperatureChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnTargetTemperatureChangedEventHandler OnTargetTemperatureChanged
    {
      // Same add pattern as the other events, using the target-temperature field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnTargetTemperatureChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      // Same remove pattern as the other events, matching only the target-temperature field.
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnTargetTemperatureChangedDelegate != null) && sinkhelper.m_OnTargetTemperatureChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnControllableChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnControllableChangedEventHandler OnControllableChanged
    {
      // Same add pattern as the other events, using the controllable field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnControllableChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnControllableChangedDelegate != null) && sinkhelper.m_OnControllableChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnDutyCycleChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnDutyCycleChangedEventHandler OnDutyCycleChanged
    {
      // Same add pattern as the other events, using the duty-cycle field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnDutyCycleChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnDutyCycleChangedDelegate != null) && sinkhelper.m_OnDutyCycleChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnMaxTemperatureFromLimitChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnMaxTemperatureFromLimitChangedEventHandler OnMaxTemperatureFromLimitChanged
    {
      // Same add pattern as the other events, using the max-temperature-from-limit field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnMaxTemperatureFromLimitChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnMaxTemperatureFromLimitChangedDelegate != null) && sinkhelper.m_OnMaxTemperatureFromLimitChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnPurgeAllowedChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnPurgeAllowedChangedEventHandler OnPurgeAllowedChanged
    {
      // Same add pattern as the other events, using the purge-allowed field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnPurgeAllowedChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnPurgeAllowedChangedDelegate != null) && sinkhelper.m_OnPurgeAllowedChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///Event IMultiGisGasEvents_OnDutyCycleLimitChangedEventHandler 
    /// </summary>
    public event IMultiGisGasEvents_OnDutyCycleLimitChangedEventHandler OnDutyCycleLimitChanged
    {
      // Same add pattern as the other events, using the duty-cycle-limit field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasEvents_SinkHelper sinkhelper = new IMultiGisGasEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnDutyCycleLimitChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasEvents_SinkHelper sinkhelper = (IMultiGisGasEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnDutyCycleLimitChangedDelegate != null) && sinkhelper.m_OnDutyCycleLimitChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                break;
              }
            }
          }
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    ///IMultiGisGasEvents_EventProvider constructor.
    /// </summary>
    public IMultiGisGasEvents_EventProvider(object pUnkCP)
    {
      // Throws InvalidCastException if the object does not implement IConnectionPointContainer. No
      // call is made on the container until the first add.
      m_ConnectionPointContainer = (IConnectionPointContainer)pUnkCP;
    }

    public void Dispose()
    {
      // Cleanup unadvises the sinks and releases the point, but it leaves the list and point
      // fields set.
      Cleanup();
      // Skips the finalizer, whose Cleanup would otherwise unadvise the same cookies a second
      // time.
      GC.SuppressFinalize(this);
    }
  }
}
