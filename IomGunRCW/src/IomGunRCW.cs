#pragma warning disable 1591

namespace IomGunRCW {

  /// <summary>
  /// Provides acces to an event source
  /// </summary>
  internal sealed partial class IFieldEmissionGunFlashingEvents2_EventProvider : IFieldEmissionGunFlashingEvents2_Event, System.IDisposable {
    /// <summary>
    /// Field to hold the connection point container object
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Aray to hold one or more event sink helpers
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Connection point object for the desired connection point
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Initializes the object
    /// </summary>
    private void Init() {
      // Init runs only while m_ConnectionPoint is null, which is on the first add and again after
      // the last sink was removed. It replaces the sink list outright, so calling it while sinks
      // are still advised would drop their cookies and leave them unremovable. The container is
      // held only weakly. If it has been collected, Target is null and the FindConnectionPoint
      // call throws before anything is stored.
      System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = null;

      // Get the GUID for the connection to hook
      System.Guid guid = new System.Guid(new byte[] {
        0xe5,
        0x52,
        0x40,
        0xda,
        0x3b,
        0xa9,
        0x3e,
        0x4a,
        0x98,
        0xb3,
        0x71,
        0x7a,
        0x8c,
        0xb4,
        0x29,
        0x15});

      // Locate the connection point for the specified interface
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ConnectionPoint);

      // Set the private connection point variable to the newly-rereived conneciton point.
      m_ConnectionPoint = ConnectionPoint;

      // Create a new collection for event sinks
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_AdvisedFlashingChanged(IFieldEmissionGunFlashingEvents2_AdvisedFlashingChangedEventHandler value) {
      // Each subscription gets its own sink and cookie, even when the same handler is added twice.
      // The sink carries only this event's delegate, so COM calls for the other events of the
      // interface reach it and do nothing.
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunFlashingEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // Advise hands the sink to the COM object before its delegate is set below. An event
        // raised in between reaches a sink whose delegate is still null and is skipped. If Advise
        // throws, no sink is stored, and a connection point just obtained by Init stays held with
        // an empty list.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        // The cookie is kept on the sink so that the matching remove can pass it to Unadvise.
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_AdvisedFlashingChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_AdvisedFlashingChanged(IFieldEmissionGunFlashingEvents2_AdvisedFlashingChangedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSinkHelper;

      // Add and remove take the same lock, so Init, Advise and list changes from different threads
      // never interleave.
      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunFlashingEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Delegate.Equals compares target and method, so a new delegate built from the same
            // object and method removes the earlier subscription. Only the first matching sink is
            // removed, so a handler added twice needs two removes.
            if ((EventSinkHelper.m_AdvisedFlashingChangedDelegate != null) && (EventSinkHelper.m_AdvisedFlashingChangedDelegate.Equals(value))) {
              // Removing inside the loop works only because the break below ends it at once.
              // Continuing would index the shortened list with the stale iCount.
              m_aEventSinkHelpers.RemoveAt(i);
              // This is the cookie stored by the matching add. Unadvise needs it to detach exactly
              // this sink and leave the others connected.
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // iCount was read before RemoveAt, so 1 here means the list is now empty. Releasing
              // the connection point and nulling both fields puts the provider back in its unused
              // state: the next add runs Init again, and a remove before that does nothing.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_HighTemperatureFlashingCountChanged(IFieldEmissionGunFlashingEvents2_HighTemperatureFlashingCountChangedEventHandler value) {
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunFlashingEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // The sink is advised before its delegate is set, so an event arriving in between is
        // dropped by the sink's null check.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_HighTemperatureFlashingCountChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_HighTemperatureFlashingCountChanged(IFieldEmissionGunFlashingEvents2_HighTemperatureFlashingCountChangedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunFlashingEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Only the first sink whose delegate equals value is removed. Sinks created for other
            // events have this delegate null and are passed over.
            if ((EventSinkHelper.m_HighTemperatureFlashingCountChangedDelegate != null) && (EventSinkHelper.m_HighTemperatureFlashingCountChangedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // This was the last sink, so the connection point is released and the next add calls
              // Init again.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_FlashingCompleted(IFieldEmissionGunFlashingEvents2_FlashingCompletedEventHandler value) {
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunFlashingEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // Each add advises a separate sink, and each cookie must later reach Unadvise through the
        // matching remove.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_FlashingCompletedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_FlashingCompleted(IFieldEmissionGunFlashingEvents2_FlashingCompletedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunFlashingEvents2_SinkHelper)m_aEventSinkHelpers[i];
            if ((EventSinkHelper.m_FlashingCompletedDelegate != null) && (EventSinkHelper.m_FlashingCompletedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // The list is empty after this removal, so the provider returns to the state it had
              // before the first add.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_PostLowTemperatureFlashingActionChanged(IFieldEmissionGunFlashingEvents2_PostLowTemperatureFlashingActionChangedEventHandler value) {
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunFlashingEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // If Advise throws here, the sink is not added and the delegate is never stored.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_PostLowTemperatureFlashingActionChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_PostLowTemperatureFlashingActionChanged(IFieldEmissionGunFlashingEvents2_PostLowTemperatureFlashingActionChangedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunFlashingEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunFlashingEvents2_SinkHelper)m_aEventSinkHelpers[i];
            if ((EventSinkHelper.m_PostLowTemperatureFlashingActionChangedDelegate != null) && (EventSinkHelper.m_PostLowTemperatureFlashingActionChangedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // This was the last sink. Nulling the list makes later removes no-ops until an add
              // runs Init.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// The Object implementing the connectionpoints IID specified when creating this Object
    /// </summary>
    /// <param name="container"></param>
    public IFieldEmissionGunFlashingEvents2_EventProvider(System.Object container) {
      // Set the connectionpoint container
      m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
    }

    /// <summary>
    /// Implements the interface method so you can clean up the resources yourself if
    /// you do not want to wait for the autmatic garbage collection which might occur
    /// at any future time :)
    /// </summary>
    public void Dispose() {
      lock (this) {
        if (m_ConnectionPoint != null) {
          foreach (IFieldEmissionGunFlashingEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
  /// This class contains the API to a COM information typelib.
  /// It allows for receiving events from the COM object.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class IFieldEmissionGunExtractionEvents2_SinkHelper : IomGunRCW.IFieldEmissionGunExtractionEvents2 {
    /// <summary>
    /// Holds the connection cookie received from IConnectionPoint::Advise.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.IFieldEmissionGunExtractionEvents2_VoltageSettledEventHandler m_VoltageSettledDelegate;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.IFieldEmissionGunExtractionEvents2_RangeChangedEventHandler m_RangeChangedDelegate;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.IFieldEmissionGunExtractionEvents2_TargetVoltageChangedEventHandler m_TargetVoltageChangedDelegate;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.IFieldEmissionGunExtractionEvents2_OptimalVoltageChangedEventHandler m_OptimalVoltageChangedDelegate;

    /// <summary>
    /// This member is called by native code when IFieldEmissionGunExtractionEvents2::VoltageSettled is called by the COM object (raising this event).
    /// </summary>
    /// <param name="voltage"></param>
    public void VoltageSettled(double voltage) {
      // The delegate is null for every event except the one this sink was created for, so COM
      // calls for the other events end here without effect.
      if (m_VoltageSettledDelegate != null) {
        m_VoltageSettledDelegate(voltage);
      }
    }

    /// <summary>
    /// This member is called by native code when IFieldEmissionGunExtractionEvents2::RangeChanged is called by the COM object (raising this event).
    /// </summary>
    /// <param name="range"></param>
    public void RangeChanged(Rendario.Common.gen.RangeFloat range) {
      // Only the sink advised for RangeChanged has this delegate, so every other sink drops the
      // call.
      if (m_RangeChangedDelegate != null) {
        m_RangeChangedDelegate(range);
      }
    }

    /// <summary>
    /// This member is called by native code when IFieldEmissionGunExtractionEvents2::TargetVoltageChanged is called by the COM object (raising this event).
    /// </summary>
    /// <param name="targetVoltage"></param>
    public void TargetVoltageChanged(double targetVoltage) {
      if (m_TargetVoltageChangedDelegate != null) {
        m_TargetVoltageChangedDelegate(targetVoltage);
      }
    }

    /// <summary>
    /// This member is called by native code when IFieldEmissionGunExtractionEvents2::OptimalVoltageChanged is called by the COM object (raising this event).
    /// </summary>
    /// <param name="optimalVoltage"></param>
    public void OptimalVoltageChanged(double optimalVoltage) {
      if (m_OptimalVoltageChangedDelegate != null) {
        m_OptimalVoltageChangedDelegate(optimalVoltage);
      }
    }

    /// <summary>
    /// Standard class Constructor, whats most important is that it sets the delegate of the type of interface NOT SET BY THE CLIENT PROGRAM YET.
    /// </summary>
    internal IFieldEmissionGunExtractionEvents2_SinkHelper() {
      // Every delegate starts null so that unused event methods are no-ops. The cookie stays 0
      // until the provider stores the one returned by Advise.
      m_dwCookie = 0;
      m_VoltageSettledDelegate = null;
      m_RangeChangedDelegate = null;
      m_TargetVoltageChangedDelegate = null;
      m_OptimalVoltageChangedDelegate = null;
    }
  }

  /// <summary>
  /// Provides acces to an event source
  /// </summary>
  internal sealed partial class IFieldEmissionGunExtractionEvents2_EventProvider : IFieldEmissionGunExtractionEvents2_Event, System.IDisposable {
    /// <summary>
    /// Field to hold the connection point container object
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Aray to hold one or more event sink helpers
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Connection point object for the desired connection point
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Initializes the object
    /// </summary>
    private void Init() {
      // Init is called only when no connection point is held. It starts a fresh sink list, and it
      // throws if the weakly held container has already been collected.
      System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = null;

      // Get the GUID for the connection to hook
      System.Guid guid = new System.Guid(new byte[] {
        0x6e,
        0x92,
        0x58,
        0x12,
        0x83,
        0x6e,
        0x4b,
        0x4b,
        0x80,
        0x5c,
        0x0e,
        0x56,
        0xa3,
        0xd7,
        0xe5,
        0x11});

      // Locate the connection point for the specified interface
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ConnectionPoint);

      // Set the private connection point variable to the newly-rereived conneciton point.
      m_ConnectionPoint = ConnectionPoint;

      // Create a new collection for event sinks
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_VoltageSettled(IomGunRCW.IFieldEmissionGunExtractionEvents2_VoltageSettledEventHandler value) {
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunExtractionEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // The sink is advised before the delegate is assigned, so a voltage event raised in that
        // window finds it null and is ignored.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_VoltageSettledDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_VoltageSettled(IomGunRCW.IFieldEmissionGunExtractionEvents2_VoltageSettledEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunExtractionEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // The match uses delegate equality, so an equal delegate built anew removes the
            // earlier subscription. One call removes one sink.
            if ((EventSinkHelper.m_VoltageSettledDelegate != null) && (EventSinkHelper.m_VoltageSettledDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // iCount predates RemoveAt, so 1 means no sinks remain. The release lets a later add
              // start over through Init.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_RangeChanged(IomGunRCW.IFieldEmissionGunExtractionEvents2_RangeChangedEventHandler value) {
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunExtractionEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_RangeChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_RangeChanged(IomGunRCW.IFieldEmissionGunExtractionEvents2_RangeChangedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunExtractionEvents2_SinkHelper)m_aEventSinkHelpers[i];
            if ((EventSinkHelper.m_RangeChangedDelegate != null) && (EventSinkHelper.m_RangeChangedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // The list is empty now, so the connection point is released and both fields are
              // cleared for the next Init.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_TargetVoltageChanged(IomGunRCW.IFieldEmissionGunExtractionEvents2_TargetVoltageChangedEventHandler value) {
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunExtractionEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // Each subscription gets its own advised sink and cookie, even for a handler that is
        // already subscribed.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_TargetVoltageChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_TargetVoltageChanged(IomGunRCW.IFieldEmissionGunExtractionEvents2_TargetVoltageChangedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunExtractionEvents2_SinkHelper)m_aEventSinkHelpers[i];
            if ((EventSinkHelper.m_TargetVoltageChangedDelegate != null) && (EventSinkHelper.m_TargetVoltageChangedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // This was the last sink, so the provider goes back to its unused state.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_OptimalVoltageChanged(IomGunRCW.IFieldEmissionGunExtractionEvents2_OptimalVoltageChangedEventHandler value) {
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IFieldEmissionGunExtractionEvents2_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // An event raised between Advise and the assignment below reaches a sink with no delegate
        // and is skipped.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_OptimalVoltageChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_OptimalVoltageChanged(IomGunRCW.IFieldEmissionGunExtractionEvents2_OptimalVoltageChangedEventHandler value) {
      int iCount;
      int i;
      IFieldEmissionGunExtractionEvents2_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IFieldEmissionGunExtractionEvents2_SinkHelper)m_aEventSinkHelpers[i];
            if ((EventSinkHelper.m_OptimalVoltageChangedDelegate != null) && (EventSinkHelper.m_OptimalVoltageChangedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // iCount was taken before the removal, so this branch runs only when the list has
              // just become empty.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// The Object implementing the connectionpoints IID specified when creating this Object
    /// </summary>
    /// <param name="container"></param>
    public IFieldEmissionGunExtractionEvents2_EventProvider(System.Object container) {
      // Set the connectionpoint container
      m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
    }

    /// <summary>
    /// Implements the interface method so you can clean up the resources yourself if
    /// you do not want to wait for the autmatic garbage collection which might occur
    /// at any future time :)
    /// </summary>
    public void Dispose() {
      lock (this) {
        if (m_ConnectionPoint != null) {
          foreach (IFieldEmissionGunExtractionEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
  /// This class contains the API to a COM information typelib.
  /// It allows for receiving events from the COM object.
  /// </summary>
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  public sealed class ISourceStateControlEvents_SinkHelper : IomGunRCW.ISourceStateControlEvents {
    /// <summary>
    /// Holds the connection cookie received from IConnectionPoint::Advise.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.ISourceStateControlEvents_StateChangedEventHandler m_StateChangedDelegate;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.ISourceStateControlEvents_ErrorOccurredEventHandler m_ErrorOccurredDelegate;

    /// <summary>
    /// This member is called by native code when ISourceStateControlEvents::StateChanged is called by the COM object (raising this event).
    /// </summary>
    /// <param name="info"></param>
    public void StateChanged(IomGunRCW.SourceStateInfo info) {
      // Sinks advised for ErrorOccurred have this delegate null and ignore state changes.
      if (m_StateChangedDelegate != null) {
        m_StateChangedDelegate(info);
      }
    }

    /// <summary>
    /// This member is called by native code when ISourceStateControlEvents::ErrorOccurred is called by the COM object (raising this event).
    /// </summary>
    /// <param name="reason"></param>
    public void ErrorOccurred(string reason) {
      // Sinks advised for StateChanged have this delegate null and ignore errors.
      if (m_ErrorOccurredDelegate != null) {
        m_ErrorOccurredDelegate(reason);
      }
    }

    /// <summary>
    /// Standard class Constructor, whats most important is that it sets the delegate of the type of interface NOT SET BY THE CLIENT PROGRAM YET.
    /// </summary>
    internal ISourceStateControlEvents_SinkHelper() {
      // Both delegates start null, so each sink answers only the one event its provider assigns.
      m_dwCookie = 0;
      m_StateChangedDelegate = null;
      m_ErrorOccurredDelegate = null;
    }
  }

  /// <summary>
  /// Provides acces to an event source
  /// </summary>
  internal sealed partial class ISourceStateControlEvents_EventProvider : IomGunRCW.ISourceStateControlEvents_Event, System.IDisposable {
    /// <summary>
    /// Field to hold the connection point container object
    /// </summary>
    private System.WeakReference m_wkConnectionPointContainer;

    /// <summary>
    /// Aray to hold one or more event sink helpers
    /// </summary>
    private System.Collections.ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Connection point object for the desired connection point
    /// </summary>
    private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Initializes the object
    /// </summary>
    private void Init() {
      // Init runs only when no connection point is held. It replaces the sink list and throws if
      // the weakly referenced container is gone.
      System.Runtime.InteropServices.ComTypes.IConnectionPoint ConnectionPoint = null;

      // Get the GUID for the connection to hook
      System.Guid guid = new System.Guid(new byte[] {
        0x02,
        0xd3,
        0xb4,
        0x78,
        0x4e,
        0xea,
        0xa0,
        0x4a,
        0xa1,
        0x52,
        0x46,
        0xbe,
        0x16,
        0xb3,
        0xa7,
        0x23});

      // Locate the connection point for the specified interface
      ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out ConnectionPoint);

      // Set the private connection point variable to the newly-rereived conneciton point.
      m_ConnectionPoint = ConnectionPoint;

      // Create a new collection for event sinks
      m_aEventSinkHelpers = new System.Collections.ArrayList();
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_StateChanged(IomGunRCW.ISourceStateControlEvents_StateChangedEventHandler value) {
      IomGunRCW.ISourceStateControlEvents_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IomGunRCW.ISourceStateControlEvents_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // The delegate is assigned only after Advise, so a state change arriving in between is not
        // delivered.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_StateChangedDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_StateChanged(IomGunRCW.ISourceStateControlEvents_StateChangedEventHandler value) {
      int iCount;
      int i;
      IomGunRCW.ISourceStateControlEvents_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IomGunRCW.ISourceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
            // Equal delegates match even when they are different instances. Only the first match
            // is removed.
            if ((EventSinkHelper.m_StateChangedDelegate != null) && (EventSinkHelper.m_StateChangedDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // No sinks remain, so releasing the connection point lets the next add re-run Init.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// Adds an event delegate to the list.
    /// </summary>
    /// <param name="value"></param>
    public void add_ErrorOccurred(IomGunRCW.ISourceStateControlEvents_ErrorOccurredEventHandler value) {
      IomGunRCW.ISourceStateControlEvents_SinkHelper EventSink;
      int iCookie;

      lock (this) {
        // init the environment if necessary
        if (m_ConnectionPoint == null) {
          Init();
        }

        // create the event sink
        EventSink = new IomGunRCW.ISourceStateControlEvents_SinkHelper();

        // Hook the IConnectionPoint up !
        iCookie = 0;
        // Each add advises one more sink, so every subscription costs its own connection to the
        // COM object.
        m_ConnectionPoint.Advise(EventSink, out iCookie);
        EventSink.m_dwCookie = iCookie;

        // Set the event delegate in the private event sink helper for calling later
        EventSink.m_ErrorOccurredDelegate = value;

        // Add the new event sink to the collection of event sinks
        m_aEventSinkHelpers.Add(EventSink);
      }
    }

    /// <summary>
    /// Removes an event delegate from the list.
    /// </summary>
    /// <param name="value"></param>
    public void remove_ErrorOccurred(IomGunRCW.ISourceStateControlEvents_ErrorOccurredEventHandler value) {
      int iCount;
      int i;
      IomGunRCW.ISourceStateControlEvents_SinkHelper EventSinkHelper;

      lock (this) {
        // check that the environment has been set-up
        if (m_aEventSinkHelpers != null) {
          iCount = m_aEventSinkHelpers.Count;
          for (i = 0; i < iCount; i++) {
            EventSinkHelper = (IomGunRCW.ISourceStateControlEvents_SinkHelper)m_aEventSinkHelpers[i];
            if ((EventSinkHelper.m_ErrorOccurredDelegate != null) && (EventSinkHelper.m_ErrorOccurredDelegate.Equals(value))) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
              // The list has just become empty, so the provider drops the connection point and the
              // list until the next add.
              if (iCount == 1) {
                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// The Object implementing the connectionpoints IID specified when creating this Object
    /// </summary>
    /// <param name="container"></param>
    public ISourceStateControlEvents_EventProvider(System.Object container) {
      // Set the connectionpoint container
      m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container);
    }

    /// <summary>
    /// Implements the interface method so you can clean up the resources yourself if
    /// you do not want to wait for the autmatic garbage collection which might occur
    /// at any future time :)
    /// </summary>
    public void Dispose() {
      lock (this) {
        if (m_ConnectionPoint != null) {
          foreach (IomGunRCW.ISourceStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
  /// This class contains the API to a COM information typelib.
  /// It allows for receiving events from the COM object.
  /// </summary>
  [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
  [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
  public sealed class IHighVoltageOffsetEvents_SinkHelper : IomGunRCW.IHighVoltageOffsetEvents {
    /// <summary>
    /// Holds the connection cookie received from IConnectionPoint::Advise.
    /// </summary>
    public int m_dwCookie;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.IHighVoltageOffsetEvents_HighVoltageOffsetSetpointChangedEventHandler m_HighVoltageOffsetSetpointChangedDelegate;

    /// <summary>
    /// Holds the delegate we are going to call when the event raises.
    /// </summary>
    public IomGunRCW.IHighVoltageOffsetEvents_HighVoltageOffsetSettledEventHandler m_HighVoltageOffsetSettledDelegate;

    /// <summary>
    /// This member is called by native code when IHighVoltageOffsetEvents::HighVoltageOffsetSetpointChanged is called by the COM object (raising this event).
    /// </summary>
    /// <param name="setpoint"></param>
    public void HighVoltageOffsetSetpointChanged(double setpoint) {
      // Each sink created by an offset provider would carry at most one of these two delegates, so
      // the other event is ignored here.
      if (m_HighVoltageOffsetSetpointChangedDelegate != null) {
        m_HighVoltageOffsetSetpointChangedDelegate(setpoint);
      }
    }

    /// <summary>
    /// This member is called by native code when IHighVoltageOffsetEvents::HighVoltageOffsetSettled is called by the COM object (raising this event).
    /// </summary>
    /// <param name="offset"></param>
    public void HighVoltageOffsetSettled(double offset) {
      if (m_HighVoltageOffsetSettledDelegate != null) {
        m_HighVoltageOffsetSettledDelegate(offset);
      }
    }

    /// <summary>
    /// Standard class Constructor, whats most important is that it sets the delegate of the type of interface NOT SET BY THE CLIENT PROGRAM YET.
    /// </summary>
    internal IHighVoltageOffsetEvents_SinkHelper() {
      // Both delegates start null, so the event left unassigned is a no-op on this sink.
      m_dwCookie = 0;
      m_HighVoltageOffsetSetpointChangedDelegate = null;
      m_HighVoltageOffsetSettledDelegate = null;
    }
  }
}

#pragma warning restore 1591
