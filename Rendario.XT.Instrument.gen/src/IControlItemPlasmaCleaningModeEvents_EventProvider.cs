/*
 * Turns calls from a COM connection point into .NET events for the plasma cleaning mode control
 * item, which has nine events. Each handler that is added gets its own sink helper. That helper is
 * advised on one shared connection point and kept in a list together with the cookie that Advise
 * returns. The connection point is looked up lazily, from the container passed to the constructor,
 * the first time any handler is added. Removing a handler unadvises the first helper whose field
 * for that event holds an equal delegate. When that helper was the last one, the connection point
 * is released, so the next add looks it up again. Dispose unadvises every remaining helper and
 * releases the point, and every accessor and Dispose run under a lock on this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

namespace Rendario.XT.Instrument.gen
{
  internal sealed class IControlItemPlasmaCleaningModeEvents_EventProvider : IControlItemPlasmaCleaningModeEvents_Event, IDisposable
  {
    /// <summary>
    /// Set once by the constructor. Init asks it for the connection point each time the point has
    /// been released and is needed again.
    /// </summary>
    private IConnectionPointContainer m_ConnectionPointContainer;
    /// <summary>
    /// Holds one sink helper per added handler, in the order they were added. It is null before the
    /// first add and again after the last remove or after Dispose, so remove checks it for null
    /// before touching it.
    /// </summary>
    private ArrayList m_aEventSinkHelpers;
    /// <summary>
    /// Null means not connected. Every add accessor tests it to decide whether Init must run, and
    /// Dispose tests it to decide whether there is anything to unadvise. It is nulled together with
    /// the helper list, so the two are either both null or both set.
    /// </summary>
    private IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Looks up the connection point for the event interface whose id is built below and starts an
    /// empty helper list. It runs only under the lock, from an add accessor that found the point
    /// null. At that moment the list is also null, so replacing it loses no helpers.
    /// </summary>
    private void Init()
    {
      IConnectionPoint ppCP;
      Guid riid = new Guid(new byte[16]
      {
        (byte) 193,
        (byte) 74,
        (byte) 142,
        (byte) 121,
        (byte) 87,
        (byte) 222,
        (byte) 212,
        (byte) 65,
        (byte) 187,
        (byte) 161,
        (byte) 137,
        (byte) 68,
        (byte) 151,
        (byte) 194,
        (byte) 247,
        (byte) 157
      });
      // The interface id is passed by ref as the API requires. A failing HRESULT surfaces as an
      // exception before any field is set, so the provider stays disconnected and a later add
      // tries again.
      this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
      this.m_ConnectionPoint = ppCP;
      this.m_aEventSinkHelpers = new ArrayList();
    }

    /// <summary>
    /// Every add creates a separate helper and cookie, even for a delegate already added. Adding
    /// the same handler twice therefore advises two sinks and needs two removes.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnValueChangedEventHandler OnValueChanged
    {
      add
      {
        // Locks on the provider object itself. The same monitor guards every accessor and Dispose,
        // so edits to the list and Advise/Unadvise calls never interleave.
        Monitor.Enter(this);
        try
        {
          // Connects lazily on the first subscription, or reconnects after the last handler was
          // removed.
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          // Advise hands the new helper to the event source and returns the cookie that Unadvise
          // needs later. If Advise throws, the helper is never stored and the list stays
          // unchanged.
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          // Only this event's delegate field is set on the new helper. That is how each remove
          // accessor tells its own helpers apart from those of other events in the shared list.
          plasmaCleaningModeEventsSinkHelper.m_OnValueChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          // Returns quietly when nothing was ever subscribed or everything has been released, so
          // removing a handler in that state does nothing.
          if (this.m_aEventSinkHelpers == null)
            return;
          // The count is taken before removal, so it includes the helper about to be removed. A
          // value of 1 or less at the match therefore means the list is about to become empty.
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers created for other events leave this field null and are skipped. Delegate
            // Equals compares target and method, so an equal delegate built elsewhere also
            // matches.
            if (sinkHelper.m_OnValueChangedDelegate != null && sinkHelper.m_OnValueChangedDelegate.Equals(value))
            {
              // Only the first match is removed, and the break that follows ends the loop. The
              // index shift caused by RemoveAt is therefore never reached.
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // Example: with helpers for OnValueChanged and OnError in the list, count is 2, so
              // removing OnValueChanged keeps the connection. Removing OnError afterwards sees
              // count 1 and releases the point.
              if (count <= 1)
              {
                // Releasing the runtime callable wrapper reference and nulling both fields returns
                // the provider to its starting state. The next add then runs Init again.
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme as OnValueChanged; the handler is kept in the helper's target-value
    /// field, so a remove only matches helpers added through this event.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          // The cookie from Advise is what the remove accessor and Dispose later pass to Unadvise.
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnTargetValueChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnTargetValueChangedDelegate != null && sinkHelper.m_OnTargetValueChangedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              // The helper has already left the list at this point, so Dispose never unadvises
              // this cookie a second time.
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's finished field.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnFinishedEventHandler OnFinished
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          // Reconnects here if an earlier remove released the point because it had reached zero
          // helpers.
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnFinishedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnFinishedDelegate != null && sinkHelper.m_OnFinishedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              // The count was taken before RemoveAt, so this branch runs when the removed helper
              // was the only one left.
              if (count <= 1)
              {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's controllable field.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnControllableChangedEventHandler OnControllableChanged
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnControllableChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          // Nothing to remove when the list has never been created or has already been released.
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnControllableChangedDelegate != null && sinkHelper.m_OnControllableChangedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's abortable field.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnAbortableChangedEventHandler OnAbortableChanged
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          // Runs under the lock, so the cookie and the list entry are recorded before any other
          // accessor can observe the list.
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnAbortableChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnAbortableChangedDelegate != null && sinkHelper.m_OnAbortableChangedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's state-allowed field.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnStateAllowedChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnStateAllowedChangedDelegate != null && sinkHelper.m_OnStateAllowedChangedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                // The last helper is gone, so the connection point reference is released and both
                // fields are cleared until the next add.
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's state-disallowed field.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnStateDisallowedChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnStateDisallowedChangedDelegate != null && sinkHelper.m_OnStateDisallowedChangedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's error field.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents_OnErrorEventHandler OnError
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m_OnErrorDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// Same add/remove scheme, keeping the handler in the helper's synchronized-changed field. The
    /// event and field names carry a leading underscore.
    /// </summary>
    public event IControlItemPlasmaCleaningModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged
    {
      add
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_ConnectionPoint == null)
            this.Init();
          IControlItemPlasmaCleaningModeEvents_SinkHelper plasmaCleaningModeEventsSinkHelper = new IControlItemPlasmaCleaningModeEvents_SinkHelper();
          int pdwCookie;
          this.m_ConnectionPoint.Advise(plasmaCleaningModeEventsSinkHelper, out pdwCookie);
          plasmaCleaningModeEventsSinkHelper.m_dwCookie = pdwCookie;
          plasmaCleaningModeEventsSinkHelper.m__OnSynchronizedChangedDelegate = value;
          this.m_aEventSinkHelpers.Add(plasmaCleaningModeEventsSinkHelper);
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
      remove
      {
        Monitor.Enter(this);
        try
        {
          if (this.m_aEventSinkHelpers == null)
            return;
          int count = this.m_aEventSinkHelpers.Count;
          int index = 0;
          while (index < count)
          {
            IControlItemPlasmaCleaningModeEvents_SinkHelper sinkHelper = (IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index];
            // Helpers added for other events have this field null and are passed over.
            if (sinkHelper.m__OnSynchronizedChangedDelegate != null && sinkHelper.m__OnSynchronizedChangedDelegate.Equals(value))
            {
              this.m_aEventSinkHelpers.RemoveAt(index);
              this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
              if (count <= 1)
              {
                // Release happens only when this remove empties the list. Handlers still attached
                // for other events keep the connection alive.
                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                this.m_ConnectionPoint = null;
                this.m_aEventSinkHelpers = null;
                break;
              }
              break;
            }
            else
              ++index;
          }
        }
        finally
        {
          Monitor.Exit(this);
        }
      }
    }

    /// <summary>
    /// The cast throws InvalidCastException if the object is not a connection point container. No
    /// connection is made until the first handler is added.
    /// </summary>
    public IControlItemPlasmaCleaningModeEvents_EventProvider(object RCWFromConstructor)
    {
      this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWFromConstructor;
    }

    /// <summary>
    /// Unadvises every remaining helper, whichever event it serves, then releases the connection
    /// point. When nothing is connected it does nothing, so a second call is harmless.
    /// </summary>
    public void Dispose()
    {
      Monitor.Enter(this);
      try
      {
        if (this.m_ConnectionPoint != null)
        {
          // The list is always non-null while the connection point is, because every path that
          // sets or clears one does the same to the other.
          int count = this.m_aEventSinkHelpers.Count;
          for (int index = 0; index < count; ++index)
            this.m_ConnectionPoint.Unadvise(((IControlItemPlasmaCleaningModeEvents_SinkHelper) this.m_aEventSinkHelpers[index]).m_dwCookie);
          Marshal.ReleaseComObject(this.m_ConnectionPoint);
          this.m_ConnectionPoint = null;
          this.m_aEventSinkHelpers = null;
        }
      }
      finally
      {
        Monitor.Exit(this);
      }
      // Runs after the lock is released and tells the runtime not to call a finalizer for this
      // object.
      GC.SuppressFinalize(this);
    }
  }
}
