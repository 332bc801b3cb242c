/*
 * Carries four kinds of callbacks from one COM connection point to managed handlers:
 * AlignedChanged, UserChanged, FocusShiftCompensationChanged and
 * StigmatorShiftCompensationChanged. The first subscription of any kind runs Init. Each add then
 * advises a new IMonochromatorAlignmentShiftOffsetEvents_SinkHelper carrying only that kind's
 * delegate and stores it in one list shared by all four kinds. Each remove unadvises the first
 * matching helper and releases the point once the list is empty, while Dispose unadvises every
 * helper left. add, remove and Dispose lock on the instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  internal sealed partial class IMonochromatorAlignmentShiftOffsetEvents_EventProvider : IMonochromatorAlignmentShiftOffsetEvents_Event, IDisposable
  {
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// Holds one entry per live subscription of any of the four kinds, in subscription order; it is
    /// null before the first add and after teardown.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Set by Init and cleared, together with the list, by the last remove or by Dispose; the add
    /// methods treat null here as the signal to run Init.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    private void Init()
    {
      IConnectionPoint connectionPoint = null;
      // FindConnectionPoint receives this interface GUID and returns the point for that outgoing
      // interface, and a fresh empty helper list is created alongside it.
      Guid guid = new Guid("71C3C847-D1FE-4DB4-952F-B42C663C0037");
      ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    public void add_AlignedChanged(IMonochromatorAlignmentShiftOffsetEvents_AlignedChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        IMonochromatorAlignmentShiftOffsetEvents_SinkHelper aHelper = new IMonochromatorAlignmentShiftOffsetEvents_SinkHelper();
        int dwCookie = 0;
        // Advise hands the helper to the COM source as its sink, so from now on the source calls
        // the helper's methods; the cookie it returns is the only key for Unadvise.
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        // The helper is new, so this Combine with null yields the handler itself; the stored
        // delegate is then exactly what remove_AlignedChanged compares against.
        aHelper.m_AlignedChangedDelegate = 
(IMonochromatorAlignmentShiftOffsetEvents_AlignedChangedEventHandler)Delegate.Combine(aHelper.m_AlignedChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_AlignedChanged(IMonochromatorAlignmentShiftOffsetEvents_AlignedChangedEventHandler handler)
    {
      lock (this)
      {
        // Removing before any add, or after teardown, finds a null list and returns at once.
        if (this.m_aEventSinkHelpers == null)
        {
          return;
        }
        int count = this.m_aEventSinkHelpers.Count;
        for (int i = 0; i < count; i++)
        {
          IMonochromatorAlignmentShiftOffsetEvents_SinkHelper sinkHelper = 
(IMonochromatorAlignmentShiftOffsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
          // Helpers created for the other three kinds leave this field null and are skipped. If
          // the handler was never added, nothing matches and the call has no effect.
          if (sinkHelper.m_AlignedChangedDelegate != null && 
sinkHelper.m_AlignedChangedDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(i);
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // Worked example: after adding AlignedChanged handler A and
            // FocusShiftCompensationChanged handler F, the list is [hA, hF]. Removing A sees count
            // 2, so the point stays advised for F; removing F then sees count 1 and releases the
            // point.
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    public void add_UserChanged(IMonochromatorAlignmentShiftOffsetEvents_UserChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        IMonochromatorAlignmentShiftOffsetEvents_SinkHelper aHelper = new IMonochromatorAlignmentShiftOffsetEvents_SinkHelper();
        int dwCookie = 0;
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        aHelper.m_UserChangedDelegate = 
(IMonochromatorAlignmentShiftOffsetEvents_UserChangedEventHandler)Delegate.Combine(aHelper.m_UserChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_UserChanged(IMonochromatorAlignmentShiftOffsetEvents_UserChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
        {
          return;
        }
        int count = this.m_aEventSinkHelpers.Count;
        for (int i = 0; i < count; i++)
        {
          IMonochromatorAlignmentShiftOffsetEvents_SinkHelper sinkHelper = 
(IMonochromatorAlignmentShiftOffsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
          // Only the first equal match is removed, so a handler added twice for UserChanged stays
          // subscribed once after a single remove.
          if (sinkHelper.m_UserChangedDelegate != null && 
sinkHelper.m_UserChangedDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(i);
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    public void add_FocusShiftCompensationChanged(IMonochromatorAlignmentShiftOffsetEvents_FocusShiftCompensationChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        // Every subscription, of any kind, gets its own helper and its own Advise, so three
        // subscriptions mean three advised sinks, each forwarding only the callback kind it was
        // created for.
        IMonochromatorAlignmentShiftOffsetEvents_SinkHelper aHelper = new IMonochromatorAlignmentShiftOffsetEvents_SinkHelper();
        int dwCookie = 0;
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        aHelper.m_FocusShiftCompensationChangedDelegate = 
(IMonochromatorAlignmentShiftOffsetEvents_FocusShiftCompensationChangedEventHandler)Delegate.Combine(aHelper.m_FocusShiftCompensationChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_FocusShiftCompensationChanged(IMonochromatorAlignmentShiftOffsetEvents_FocusShiftCompensationChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
        {
          return;
        }
        int count = this.m_aEventSinkHelpers.Count;
        for (int i = 0; i < count; i++)
        {
          IMonochromatorAlignmentShiftOffsetEvents_SinkHelper sinkHelper = 
(IMonochromatorAlignmentShiftOffsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
          if (sinkHelper.m_FocusShiftCompensationChangedDelegate != null && 
sinkHelper.m_FocusShiftCompensationChangedDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(i);
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }
    public void add_StigmatorShiftCompensationChanged(IMonochromatorAlignmentShiftOffsetEvents_StigmatorShiftCompensationChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        IMonochromatorAlignmentShiftOffsetEvents_SinkHelper aHelper = new IMonochromatorAlignmentShiftOffsetEvents_SinkHelper();
        int dwCookie = 0;
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        aHelper.m_StigmatorShiftCompensationChangedDelegate = 
(IMonochromatorAlignmentShiftOffsetEvents_StigmatorShiftCompensationChangedEventHandler)Delegate.Combine(aHelper.m_StigmatorShiftCompensationChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_StigmatorShiftCompensationChanged(IMonochromatorAlignmentShiftOffsetEvents_StigmatorShiftCompensationChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_aEventSinkHelpers == null)
        {
          return;
        }
        int count = this.m_aEventSinkHelpers.Count;
        for (int i = 0; i < count; i++)
        {
          IMonochromatorAlignmentShiftOffsetEvents_SinkHelper sinkHelper = 
(IMonochromatorAlignmentShiftOffsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
          if (sinkHelper.m_StigmatorShiftCompensationChangedDelegate != null && 
sinkHelper.m_StigmatorShiftCompensationChangedDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(i);
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            if (count <= 1)
            {
              Marshal.ReleaseComObject(this.m_ConnectionPoint);
              this.m_ConnectionPoint = null;
              this.m_aEventSinkHelpers = null;
            }
            break;
          }
        }
      }
    }

    public IMonochromatorAlignmentShiftOffsetEvents_EventProvider(object aContainer)
    {
      // Lookup of the connection point waits for the first subscription, so constructing the
      // provider makes no call on the container beyond the interface cast.
      this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)aContainer, false);
    }
    public void Dispose()
    {
      lock (this)
      {
        if (this.m_ConnectionPoint != null)
        {
          // Unadvise runs for every stored helper before the point is released. When nothing is
          // subscribed the block is skipped, so Dispose can run more than once.
          foreach (IMonochromatorAlignmentShiftOffsetEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          Marshal.ReleaseComObject(this.m_ConnectionPoint);
          this.m_ConnectionPoint = null;
          this.m_aEventSinkHelpers = null;
        }
      }
      GC.SuppressFinalize(this);
    }
  }
}
