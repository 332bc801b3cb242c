/*
 * Bridges COM connection-point events to .NET events for a four-event interface, the same way as
 * the multi-gas provider. Each attached handler gets its own sink helper, advised on a connection
 * point that is looked up on the first add. The point is released when the last sink is removed,
 * in Dispose, or in the finalizer. Add and remove lock the provider instance. Cleanup catches
 * failures from both Unadvise and the final release, so neither Dispose nor the finalizer sees
 * exceptions from those calls.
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
  internal sealed class IMultiGisGasesEvents_EventProvider : IMultiGisGasesEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once by the constructor. Init queries it again whenever a handler is added while no
    /// point is held.
    /// </summary>
    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// One sink helper per attached handler, shared by all four events. It is null before the first
    /// add and after the last remove.
    /// </summary>
    ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null until Init runs and again after the last sink is removed. A null value makes the next
    /// add call Init.
    /// </summary>
    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Called only from an add accessor under the instance lock, when both the point and the list
    /// are null.
    /// </summary>
    void Init()
    {
      System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnPoint = null;
      // Interface id passed to FindConnectionPoint for this event interface. The bytes map to the
      // Guid fields in the order that the Guid(byte[]) constructor defines.
      Guid guid = new Guid(new byte[] { 107, 69, 172, 41, 22, 108, 89, 69, 177, 175, 40, 118, 51, 122, 172, 101 });
      m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pConnPoint);
      m_ConnectionPoint = pConnPoint;
      // A new empty list, so a point obtained again after the last remove starts with no sinks.
      m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Needs no try here, because Cleanup catches its own COM failures.
    /// </summary>
    ~IMultiGisGasesEvents_EventProvider()
    {
      Cleanup();
    }

    /// <summary>
    /// Unadvises each listed sink by cookie and then releases the point. It does nothing when the
    /// list is null, and it leaves both fields set.
    /// </summary>
    void Cleanup()
    {
      if (m_aEventSinkHelpers != null)
      {
        int nCount = m_aEventSinkHelpers.Count;
        for (int i = 0; i < nCount; i++)
        {
          IMultiGisGasesEvents_SinkHelper sinkhelper = (IMultiGisGasesEvents_SinkHelper)m_aEventSinkHelpers[i];
          // A COM failure here is ignored, so the later sinks are still unadvised and the point is
          // still released.
          try
          {
            m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
          }
          catch (Exception)
          {
          }
        }
        // Kept in its own try so that a failing release does not escape Dispose before
        // SuppressFinalize is reached.
        try
        {
          System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
        }
        catch (Exception)
        {
        }
      }
    }

    ///IMultiGisGasesEvents_Event Members

    /// <summary>
    ///Event IMultiGisGasesEvents_OnStateChangedEventHandler 
    /// </summary>
    public event IMultiGisGasesEvents_OnStateChangedEventHandler OnStateChanged
    {
      // Each add creates its own sink and makes its own Advise call, so attaching one delegate
      // twice gives two sinks and two calls per event.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          // Covers the first subscription and any subscription made after the last handler was
          // removed.
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasesEvents_SinkHelper sinkhelper = new IMultiGisGasesEvents_SinkHelper();
          int cookie = 0;
          // If Advise throws, the helper is not listed, and the finally still releases the lock.
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          // Stored after Advise, so an early callback finds a null field and the helper ignores
          // it.
          sinkhelper.m_OnStateChangedDelegate = value;
          m_aEventSinkHelpers.Add(sinkhelper);
        }
        finally
        {
          System.Threading.Monitor.Exit(this);
        }
      }
      // Removes the first sink whose state delegate equals the given one. A null or unmatched
      // handler changes nothing.
      remove
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_aEventSinkHelpers != null)
          {
            // The count before removal. With two sinks listed, removing one sees 2 and keeps the
            // point. Removing the other then sees 1 and releases it.
            int nCount = m_aEventSinkHelpers.Count;
            for (int i = 0; i < nCount; i++)
            {
              IMultiGisGasesEvents_SinkHelper sinkhelper = (IMultiGisGasesEvents_SinkHelper)m_aEventSinkHelpers[i];
              // Only the state field is compared, so sinks attached for the other three events
              // never match here.
              if ((sinkhelper.m_OnStateChangedDelegate != null) && sinkhelper.m_OnStateChangedDelegate.Equals(value))
              {
                m_aEventSinkHelpers.RemoveAt(i);
                // Unlike Cleanup, this call is not wrapped, so a COM failure propagates to the
                // caller after the sink has left the list.
                m_ConnectionPoint.Unadvise(sinkhelper.m_dwCookie);
                // The list held only this sink, so the point is released and both fields are
                // nulled. The next add then calls Init again.
                if (nCount <= 1)
                {
                  System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                  m_ConnectionPoint = null;
                  m_aEventSinkHelpers = null;
                }
                // The list has just shortened, so the loop must stop before its bound goes stale.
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
    ///Event IMultiGisGasesEvents_OnGasApplicationChangedEventHandler 
    /// </summary>
    public event IMultiGisGasesEvents_OnGasApplicationChangedEventHandler OnGasApplicationChanged
    {
      // Same add and remove pattern as OnStateChanged, using the gas-application field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasesEvents_SinkHelper sinkhelper = new IMultiGisGasesEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnGasApplicationChangedDelegate = value;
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
              IMultiGisGasesEvents_SinkHelper sinkhelper = (IMultiGisGasesEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnGasApplicationChangedDelegate != null) && sinkhelper.m_OnGasApplicationChangedDelegate.Equals(value))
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
    ///Event IMultiGisGasesEvents_OnInjectAllowedChangedEventHandler 
    /// </summary>
    public event IMultiGisGasesEvents_OnInjectAllowedChangedEventHandler OnInjectAllowedChanged
    {
      // Same pattern, using the inject-allowed field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasesEvents_SinkHelper sinkhelper = new IMultiGisGasesEvents_SinkHelper();
          int cookie = 0;
          m_ConnectionPoint.Advise(sinkhelper, out cookie);
          sinkhelper.m_dwCookie = cookie;
          sinkhelper.m_OnInjectAllowedChangedDelegate = value;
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
              IMultiGisGasesEvents_SinkHelper sinkhelper = (IMultiGisGasesEvents_SinkHelper)m_aEventSinkHelpers[i];
              if ((sinkhelper.m_OnInjectAllowedChangedDelegate != null) && sinkhelper.m_OnInjectAllowedChangedDelegate.Equals(value))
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
    ///Event IMultiGisGasesEvents_OnPurgeAllowedChangedEventHandler 
    /// </summary>
    public event IMultiGisGasesEvents_OnPurgeAllowedChangedEventHandler OnPurgeAllowedChanged
    {
      // Same pattern, using the purge-allowed field.
      add
      {
        System.Threading.Monitor.Enter(this);
        try
        {
          if (m_ConnectionPoint == null)
            Init();
          IMultiGisGasesEvents_SinkHelper sinkhelper = new IMultiGisGasesEvents_SinkHelper();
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
              IMultiGisGasesEvents_SinkHelper sinkhelper = (IMultiGisGasesEvents_SinkHelper)m_aEventSinkHelpers[i];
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
    ///IMultiGisGasesEvents_EventProvider constructor.
    /// </summary>
    public IMultiGisGasesEvents_EventProvider(object pUnkCP)
    {
      // Throws InvalidCastException if the object does not implement IConnectionPointContainer.
      // Nothing is queried until the first add.
      m_ConnectionPointContainer = (IConnectionPointContainer)pUnkCP;
    }

    public void Dispose()
    {
      // Unadvises all listed sinks and releases the point without clearing either field.
      Cleanup();
      // Stops the finalizer from running Cleanup again on the same cookies.
      GC.SuppressFinalize(this);
    }
  }
}
