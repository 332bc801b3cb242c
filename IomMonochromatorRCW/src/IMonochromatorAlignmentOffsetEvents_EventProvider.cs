/*
 * Routes AlignedChanged and UserChanged callbacks from one COM connection point to managed
 * handlers. Both events share one connection point and one helper list. The first add of either
 * kind runs Init, and each add advises its own IMonochromatorAlignmentOffsetEvents_SinkHelper with
 * only the matching delegate field filled. A remove looks for a helper whose delegate of that kind
 * equals the handler, unadvises it by cookie, and tears the point down when the list held a single
 * helper. Dispose unadvises the remaining helpers, and add, remove and Dispose all lock on the
 * instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  internal sealed partial class IMonochromatorAlignmentOffsetEvents_EventProvider : IMonochromatorAlignmentOffsetEvents_Event, IDisposable
  {
    private WeakReference m_wkConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    private IConnectionPoint m_ConnectionPoint;
    private void Init()
    {
      IConnectionPoint connectionPoint = null;
      // FindConnectionPoint gets this interface GUID and returns the point for that outgoing
      // interface; Init also gives the provider a fresh, empty helper list.
      Guid guid = new Guid("C5CC8834-424A-4970-B6E8-6BBF3B1E5B28");
      ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    public void add_AlignedChanged(IMonochromatorAlignmentOffsetEvents_AlignedChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        IMonochromatorAlignmentOffsetEvents_SinkHelper aHelper = new IMonochromatorAlignmentOffsetEvents_SinkHelper();
        int dwCookie = 0;
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        // Combining with the helper's still-null field yields the handler itself, so the field
        // holds exactly that delegate and the Equals test in remove_AlignedChanged can find it.
        aHelper.m_AlignedChangedDelegate = 
(IMonochromatorAlignmentOffsetEvents_AlignedChangedEventHandler)Delegate.Combine(aHelper.m_AlignedChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_AlignedChanged(IMonochromatorAlignmentOffsetEvents_AlignedChangedEventHandler handler)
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
          IMonochromatorAlignmentOffsetEvents_SinkHelper sinkHelper = 
(IMonochromatorAlignmentOffsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
          // Helpers added for UserChanged leave this field null, so the null check skips them.
          // Because of the break, only the first helper with an equal delegate is removed, so a
          // handler added twice needs two removes.
          if (sinkHelper.m_AlignedChangedDelegate != null && 
sinkHelper.m_AlignedChangedDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(i);
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // count is the size of the whole shared list before RemoveAt and covers both event
            // kinds, so the point is released only when this removal empties the list.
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

    public void add_UserChanged(IMonochromatorAlignmentOffsetEvents_UserChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        IMonochromatorAlignmentOffsetEvents_SinkHelper aHelper = new IMonochromatorAlignmentOffsetEvents_SinkHelper();
        int dwCookie = 0;
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        aHelper.m_UserChangedDelegate = 
(IMonochromatorAlignmentOffsetEvents_UserChangedEventHandler)Delegate.Combine(aHelper.m_UserChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_UserChanged(IMonochromatorAlignmentOffsetEvents_UserChangedEventHandler handler)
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
          IMonochromatorAlignmentOffsetEvents_SinkHelper sinkHelper = 
(IMonochromatorAlignmentOffsetEvents_SinkHelper)this.m_aEventSinkHelpers[i];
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

    public IMonochromatorAlignmentOffsetEvents_EventProvider(object aContainer)
    {
      // The cast makes construction fail with InvalidCastException when the object is not an
      // IConnectionPointContainer; only the weak reference to it is kept.
      this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)aContainer, false);
    }
    public void Dispose()
    {
      lock (this)
      {
        if (this.m_ConnectionPoint != null)
        {
          foreach (IMonochromatorAlignmentOffsetEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
