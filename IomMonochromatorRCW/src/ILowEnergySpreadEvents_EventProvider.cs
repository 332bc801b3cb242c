/*
 * Connects managed StateChanged handlers to a COM connection point. Init, run by the first
 * add_StateChanged, finds the point through the weakly held container. After that, every add
 * advises a fresh ILowEnergySpreadEvents_SinkHelper and keeps it together with its cookie.
 * remove_StateChanged unadvises the first helper holding an equal delegate and, if that was the
 * last helper, releases the point, while Dispose unadvises them all. add, remove and Dispose all
 * lock on the instance, so Init runs only under that lock.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
  internal sealed partial class ILowEnergySpreadEvents_EventProvider : ILowEnergySpreadEvents_Event, IDisposable
  {
    private WeakReference m_wkConnectionPointContainer;
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Set by Init and cleared, together with the helper list, by the last remove or by Dispose;
    /// add_StateChanged treats null here as the signal to run Init again.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;
    private void Init()
    {
      IConnectionPoint connectionPoint = null;
      Guid guid = new Guid("4BF73A76-CE1E-4E9C-8C44-6B56BCA508D5");
      ((IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
      this.m_ConnectionPoint = connectionPoint;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    public void add_StateChanged(ILowEnergySpreadEvents_StateChangedEventHandler handler)
    {
      lock (this)
      {
        if (this.m_ConnectionPoint == null)
        {
          this.Init();
        }
        ILowEnergySpreadEvents_SinkHelper aHelper = new ILowEnergySpreadEvents_SinkHelper();
        int dwCookie = 0;
        // There is one Advise per handler, and the returned cookie is stored on the helper so that
        // this subscription alone can later be unadvised.
        this.m_ConnectionPoint.Advise(aHelper, out dwCookie);
        aHelper.m_dwCookie = dwCookie;
        aHelper.m_StateChangedDelegate = 
(ILowEnergySpreadEvents_StateChangedEventHandler)Delegate.Combine(aHelper.m_StateChangedDelegate, handler);
        this.m_aEventSinkHelpers.Add(aHelper);
      }
    }

    public void remove_StateChanged(ILowEnergySpreadEvents_StateChangedEventHandler handler)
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
          ILowEnergySpreadEvents_SinkHelper sinkHelper = 
(ILowEnergySpreadEvents_SinkHelper)this.m_aEventSinkHelpers[i];
          if (sinkHelper.m_StateChangedDelegate != null && 
sinkHelper.m_StateChangedDelegate.Equals(handler))
          {
            this.m_aEventSinkHelpers.RemoveAt(i);
            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
            // count was read before RemoveAt, so a value of 1 means the list is now empty; the
            // point is then released and both fields are reset, and the next add runs Init again.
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

    public ILowEnergySpreadEvents_EventProvider(object aContainer)
    {
      this.m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)aContainer, false);
    }
    public void Dispose()
    {
      lock (this)
      {
        if (this.m_ConnectionPoint != null)
        {
          foreach (ILowEnergySpreadEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
