/*
 * Connects .NET delegates to the COM events of an energy filter object through a COM connection
 * point. Each add_ method finds the connection point the first time it is needed, through a weakly
 * held container. It then creates a new sink helper, advises it with the connection point, and
 * stores the returned cookie and the caller's delegate in that helper, which goes into a list
 * shared by all event kinds. Each remove_ method finds the first helper whose matching delegate
 * field equals the handler and unadvises it with its cookie; when that empties the list, it
 * releases the connection point and clears both fields, so the next add looks it up again. Dispose
 * unadvises every helper still listed and releases the connection point, and every one of these
 * methods works under a lock on the instance.
 */
using System;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
using System.Runtime.InteropServices;
using IOM;
namespace IOM
{
  /// <summary>
  ///The following class is used to provide the IEnergyFilterEvents2 events for the TypeLibrary. To use the events in your code, refer to the 
  ///following pseudocode example:<para/>
  ///<br/>
  ///<br/>
  /////create the Type Library Object<para/>
  ///IEnergyFilter newIEnergyFilter = new IEnergyFilter();<para/>
  ///<br/>
  /////create the type library events object<para/>
  ///IEnergyFilterEvents2_Event objIEnergyFilterEvents2_Event=newIEnergyFilter as  IEnergyFilterEvents2_Event;<para/> 
  ///<br/>
  /////set the event handlers<para/>
  ///objIEnergyFilterEvents2_Event.Event += new IEnergyFilterEvents2_EventHander(EventHandlingMethod_IEnergyFilterEvents2<para/>
  ///<br/>
  /////EventHandlingMethod - the method you want to be fired when the event finaly arrives.
  ///  <para/>
  ///</summary>
  internal sealed partial class IEnergyFilterEvents2_EventProvider : IEnergyFilterEvents2_Event, IDisposable
  {
    /// <summary>
    /// Holds the source object only weakly, so this provider does not keep it alive; Init reads
    /// Target each time the connection point has to be looked up again after a full release.
    /// </summary>
    private WeakReference m_wkConnectionPointContainer;
    /// <summary>
    /// This collection holds the active advise sinks. It is dynamic variable size
    /// </summary>
    ArrayList m_aEventSinkHelpers;

    /// <summary>
    /// Lazy initialisation pattern - don't create a CP until its needed
    /// </summary>
    IConnectionPoint m_ConnectionPoint;

    /// <summary>
    /// Finds the connection point (IconnectionPoint) related to the sink we implement
    /// </summary>
    private void Init() {
      // The connection point and the sink list are set together here and cleared together by the
      // last removal and by Dispose, so a null connection point means no sinks are registered and
      // a new lookup is needed.
      if (m_ConnectionPoint == null) {
        IConnectionPoint cp;
        // These 16 bytes form the interface identifier passed to FindConnectionPoint, which
        // selects the outgoing interface of the container that this provider subscribes to.
        Guid iid = new Guid(new byte[] { 16, 220, 248, 64, 151, 49, 125, 73, 150, 227, 234, 83, 222, 253, 148, 112 });
        ((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref iid, out cp);
        // Assigned only after FindConnectionPoint returns, so if the lookup throws,
        // m_ConnectionPoint stays null and the next add runs the lookup again.
        m_ConnectionPoint = cp;
        // A new empty list is made each time a connection point is found, so helpers advised on an
        // earlier, released connection point never share a list with the new one.
        m_aEventSinkHelpers = new ArrayList();
      }
    }

    #region IEnergyFilterEvents2 Methods
    /// <summary>
    /// Adds an IsAvailableChanged Event Handler
    /// </summary>
    public void add_IsAvailableChanged(IEnergyFilterEvents2_IsAvailableChangedEventHandler eventHandler) {
      // The lock covers Init, Advise and the list add, so a concurrent remove or Dispose cannot
      // release the connection point between finding it and registering the new helper.
      lock (this) {
        Init();
        // Every call makes its own helper and its own Advise, even for a handler already added;
        // adding one handler twice gives two entries and two cookies, and it takes two removals to
        // clear them.
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        // Advise runs before the helper is listed, so if it throws, nothing is added and the list
        // keeps its previous contents.
        m_ConnectionPoint.Advise(helper, out cookie);
        // The cookie names this one subscription at the connection point; the remove methods and
        // Dispose pass it back to Unadvise.
        helper.m_dwCookie = cookie;
        // Only this delegate field is set; the helper's other delegate fields stay null, which
        // lets each remove method skip helpers that belong to other event kinds.
        helper.m_IsAvailableChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an IsAvailableChanged Event Handler
    /// </summary>
    public void remove_IsAvailableChanged(IEnergyFilterEvents2_IsAvailableChangedEventHandler eventHandler) {
      lock (this) {
        // The list is null when no handler was ever added, after the last one was removed, or
        // after Dispose; removal then does nothing.
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Delegate Equals compares method and target, so the handler passed in must refer to
            // the same method on the same instance as the one added; when nothing matches, the
            // list and connection point are left unchanged.
            if (helper.m_IsAvailableChangedDelegate != null && helper.m_IsAvailableChangedDelegate.Equals(eventHandler)) {
              // The helper leaves the list before Unadvise runs, so if Unadvise throws, the entry
              // is already gone and Dispose will not try to unadvise it again.
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // count is the count before removal, so 1 means the list is now empty across all event
              // kinds. Example: two ModeChanged sinks and one IsAvailableChanged sink give count = 3,
              // so the connection stays open.
              if (count == 1) {
                // Releasing drops this wrapper's hold on the COM connection point, and the two
                // fields are nulled so that no later call uses the released object.
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Stops after one match, because indices past i have shifted down and count is stale.
              break;
            }
          }
        }
      }
    }
    /// <summary>
    /// Adds an ModeChanged Event Handler
    /// </summary>
    public void add_ModeChanged(IEnergyFilterEvents2_ModeChangedEventHandler eventHandler) {
      // Same sequence as the other add methods, under the same instance lock, so handlers of all
      // event kinds go into one list and one connection point.
      lock (this) {
        Init();
        // A new helper per handler keeps each subscription's cookie separate, so removing one
        // ModeChanged handler never unadvises another.
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // This helper answers for ModeChanged only; its other delegate fields are left null.
        helper.m_ModeChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an ModeChanged Event Handler
    /// </summary>
    public void remove_ModeChanged(IEnergyFilterEvents2_ModeChangedEventHandler eventHandler) {
      lock (this) {
        // Guards the case where nothing was ever added or everything was already removed or
        // disposed.
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Helpers added for other event kinds have a null ModeChanged field and are passed
            // over.
            if (helper.m_ModeChangedDelegate != null && helper.m_ModeChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // The test is on the size before removal, so the connection point is released only
              // when this ModeChanged sink was the last sink of any kind.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
              }
              // Only the first matching entry goes; a handler added twice needs a second call to
              // remove the other entry.
              break;
            }
          }
        }
      }
    }
    /// <summary>
    /// Adds an ApertureChanged Event Handler
    /// </summary>
    public void add_ApertureChanged(IEnergyFilterEvents2_ApertureChangedEventHandler eventHandler) {
      // The lock makes Init, Advise and the list add one step with respect to other add, remove
      // and Dispose calls.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        // If Advise fails here right after Init created a fresh connection point, the list stays
        // empty while the connection point stays held until Dispose or a later add and remove.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Stores the ApertureChanged handler in the helper whose cookie was just recorded, pairing
        // delegate and subscription for later removal.
        helper.m_ApertureChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an ApertureChanged Event Handler
    /// </summary>
    public void remove_ApertureChanged(IEnergyFilterEvents2_ApertureChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          // Example: list holds one ModeChanged sink then one ApertureChanged sink, so count is 2;
          // the match at index 1 is removed, count is not 1, and the connection point stays open
          // for the ModeChanged sink.
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Matches on delegate equality, not on the cookie, so callers remove by passing the
            // same handler they added.
            if (helper.m_ApertureChangedDelegate != null && helper.m_ApertureChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an DispersionChanged Event Handler
    /// </summary>
    public void add_DispersionChanged(IEnergyFilterEvents2_DispersionChangedEventHandler eventHandler) {
      // Same add sequence as the other events; the first add of any kind performs the connection
      // point lookup in Init.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        // The connection point returns a fresh cookie for each Advise, and that cookie is what
        // ties this helper to its subscription.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Set after Advise, so only a helper that was advised successfully ever carries the
        // handler into the list.
        helper.m_DispersionChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an DispersionChanged Event Handler
    /// </summary>
    public void remove_DispersionChanged(IEnergyFilterEvents2_DispersionChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Helpers for other event kinds carry a null DispersionChanged field and are skipped
            // by the null test before Equals is called.
            if (helper.m_DispersionChangedDelegate != null && helper.m_DispersionChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Example: a single DispersionChanged sink gives count 1, so after its removal the
              // connection point is released and both fields become null.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an ActiveDriftTubeSettingChanged Event Handler
    /// </summary>
    public void add_ActiveDriftTubeSettingChanged(IEnergyFilterEvents2_ActiveDriftTubeSettingChangedEventHandler eventHandler) {
      // Works on the shared list and connection point like every other add method, under the same
      // instance lock.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        // Any exception from Advise leaves this method before the helper is listed, so no cookie
        // is kept for a failed subscription.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_ActiveDriftTubeSettingChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an ActiveDriftTubeSettingChanged Event Handler
    /// </summary>
    public void remove_ActiveDriftTubeSettingChanged(IEnergyFilterEvents2_ActiveDriftTubeSettingChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // A handler that was never added, or was already removed, matches nothing and leaves
            // all state unchanged.
            if (helper.m_ActiveDriftTubeSettingChangedDelegate != null && helper.m_ActiveDriftTubeSettingChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              // Unadvise uses the cookie saved when this helper was added, ending only this one
              // subscription.
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an SupportedDispersionsChanged Event Handler
    /// </summary>
    public void add_SupportedDispersionsChanged(IEnergyFilterEvents2_SupportedDispersionsChangedEventHandler eventHandler) {
      // Each call adds one entry to the shared list, so the list's size counts subscriptions
      // across all event kinds together.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Only the SupportedDispersionsChanged field is filled, and that is the field the matching
        // remove method tests.
        helper.m_SupportedDispersionsChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an SupportedDispersionsChanged Event Handler
    /// </summary>
    public void remove_SupportedDispersionsChanged(IEnergyFilterEvents2_SupportedDispersionsChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          // Count is read once before the loop; after a match, RemoveAt and the break keep the
          // loop from reading the shifted list.
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            if (helper.m_SupportedDispersionsChangedDelegate != null && helper.m_SupportedDispersionsChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Releasing happens only when this removal leaves the shared list empty, whatever
              // kinds of sinks remain otherwise.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an IlluminateDetectorUniformlyChanged Event Handler
    /// </summary>
    public void add_IlluminateDetectorUniformlyChanged(IEnergyFilterEvents2_IlluminateDetectorUniformlyChangedEventHandler eventHandler) {
      // Same add sequence; Init does nothing here when an earlier add already found the connection
      // point.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Ties the IlluminateDetectorUniformlyChanged handler to the helper that was just advised.
        helper.m_IlluminateDetectorUniformlyChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an IlluminateDetectorUniformlyChanged Event Handler
    /// </summary>
    public void remove_IlluminateDetectorUniformlyChanged(IEnergyFilterEvents2_IlluminateDetectorUniformlyChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // The null check comes first because helpers for other events leave this field unset.
            if (helper.m_IlluminateDetectorUniformlyChangedDelegate != null && helper.m_IlluminateDetectorUniformlyChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // The connection point is kept while any sink of any event kind remains listed.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an SupportsIlluminateDetectorUniformlyChanged Event Handler
    /// </summary>
    public void add_SupportsIlluminateDetectorUniformlyChanged(IEnergyFilterEvents2_SupportsIlluminateDetectorUniformlyChangedEventHandler eventHandler) {
      // The lock keeps a concurrent removal from nulling the list between Init and the Add below.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // The helper keeps just this delegate; other events on the same helper have no handler.
        helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an SupportsIlluminateDetectorUniformlyChanged Event Handler
    /// </summary>
    public void remove_SupportsIlluminateDetectorUniformlyChanged(IEnergyFilterEvents2_SupportsIlluminateDetectorUniformlyChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Equality on the delegate, so an equal handler built again from the same method and
            // target still matches.
            if (helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate != null && helper.m_SupportsIlluminateDetectorUniformlyChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // With count 1, this was the last listed sink, so the connection point is released
              // and the next add will look it up again.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an PrismEnergyShiftChanged Event Handler
    /// </summary>
    public void add_PrismEnergyShiftChanged(IEnergyFilterEvents2_PrismEnergyShiftChangedEventHandler eventHandler) {
      // Same add steps; after a full release, this call's Init repeats the lookup through the weak
      // reference.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        // Advise passes the helper to the connection point as the sink object for this
        // subscription.
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        helper.m_PrismEnergyShiftChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an PrismEnergyShiftChanged Event Handler
    /// </summary>
    public void remove_PrismEnergyShiftChanged(IEnergyFilterEvents2_PrismEnergyShiftChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Only PrismEnergyShiftChanged entries can match, since every other helper has this
            // field null.
            if (helper.m_PrismEnergyShiftChangedDelegate != null && helper.m_PrismEnergyShiftChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Example: three listed sinks give count 3, so removing this one leaves two and the
              // connection point stays in use.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an HighTensionEnergyShiftChanged Event Handler
    /// </summary>
    public void add_HighTensionEnergyShiftChanged(IEnergyFilterEvents2_HighTensionEnergyShiftChangedEventHandler eventHandler) {
      // Same add sequence; each call grows the shared list by one entry.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // The handler is stored once the cookie is known, so the pair stays together for removal.
        helper.m_HighTensionEnergyShiftChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an HighTensionEnergyShiftChanged Event Handler
    /// </summary>
    public void remove_HighTensionEnergyShiftChanged(IEnergyFilterEvents2_HighTensionEnergyShiftChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Compares the stored delegate with the one passed in; the first equal entry is the
            // one removed.
            if (helper.m_HighTensionEnergyShiftChangedDelegate != null && helper.m_HighTensionEnergyShiftChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Release happens only when the list had a single entry before this removal.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an SupportedMagnificationsChanged Event Handler
    /// </summary>
    public void add_SupportedMagnificationsChanged(IEnergyFilterEvents2_SupportedMagnificationsChangedEventHandler eventHandler) {
      // Adds one more subscription on the same connection point used by every other event kind.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Only this delegate field is set, which is what the matching remove method searches for.
        helper.m_SupportedMagnificationsChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an SupportedMagnificationsChanged Event Handler
    /// </summary>
    public void remove_SupportedMagnificationsChanged(IEnergyFilterEvents2_SupportedMagnificationsChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Helpers for other events, and helpers whose field is null, fail this test and stay
            // listed.
            if (helper.m_SupportedMagnificationsChangedDelegate != null && helper.m_SupportedMagnificationsChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Count holds the size before RemoveAt, so 1 here means nothing is left to keep the
              // connection open.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an MagnificationChanged Event Handler
    /// </summary>
    public void add_MagnificationChanged(IEnergyFilterEvents2_MagnificationChangedEventHandler eventHandler) {
      // Same add steps under the same lock, so adds and removes of any kind cannot interleave.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Records the MagnificationChanged handler in the helper just advised.
        helper.m_MagnificationChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an MagnificationChanged Event Handler
    /// </summary>
    public void remove_MagnificationChanged(IEnergyFilterEvents2_MagnificationChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // The handler must be equal to one passed to add_MagnificationChanged for any entry to
            // be removed.
            if (helper.m_MagnificationChangedDelegate != null && helper.m_MagnificationChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Fields are cleared after the release so later calls see the empty state and an add
              // finds a new connection point.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an HighTensionEnergyShiftIsAvailableChanged Event Handler
    /// </summary>
    public void add_HighTensionEnergyShiftIsAvailableChanged(IEnergyFilterEvents2_HighTensionEnergyShiftIsAvailableChangedEventHandler eventHandler) {
      // Same add sequence; a failure in Init or Advise adds no helper.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // This helper carries only the HighTensionEnergyShiftIsAvailableChanged delegate.
        helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an HighTensionEnergyShiftIsAvailableChanged Event Handler
    /// </summary>
    public void remove_HighTensionEnergyShiftIsAvailableChanged(IEnergyFilterEvents2_HighTensionEnergyShiftIsAvailableChangedEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // Skips helpers whose field for this event is null, then matches by delegate equality.
            if (helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate != null && helper.m_HighTensionEnergyShiftIsAvailableChangedDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // Last sink of any kind removed: the connection point is released and both fields
              // reset.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// Adds an HighTensionEnergyShiftSettled Event Handler
    /// </summary>
    public void add_HighTensionEnergyShiftSettled(IEnergyFilterEvents2_HighTensionEnergyShiftSettledEventHandler eventHandler) {
      // Same add steps as the other events, sharing the one list and one connection point.
      lock (this) {
        Init();
        IEnergyFilterEvents2_SinkHelper helper = new IEnergyFilterEvents2_SinkHelper();
        int cookie = 0;
        m_ConnectionPoint.Advise(helper, out cookie);
        helper.m_dwCookie = cookie;
        // Stores the handler alongside the cookie recorded above.
        helper.m_HighTensionEnergyShiftSettledDelegate = eventHandler;
        m_aEventSinkHelpers.Add(helper);
      }
    }
    /// <summary>
    /// Removes an HighTensionEnergyShiftSettled Event Handler
    /// </summary>
    public void remove_HighTensionEnergyShiftSettled(IEnergyFilterEvents2_HighTensionEnergyShiftSettledEventHandler eventHandler) {
      lock (this) {
        if (m_aEventSinkHelpers != null) {
          int count = m_aEventSinkHelpers.Count;
          for (int i = 0; i < count; i++) {
            IEnergyFilterEvents2_SinkHelper helper = (IEnergyFilterEvents2_SinkHelper)m_aEventSinkHelpers[i];
            // A handler added twice is matched at its first entry only; the second stays advised.
            if (helper.m_HighTensionEnergyShiftSettledDelegate != null && helper.m_HighTensionEnergyShiftSettledDelegate.Equals(eventHandler)) {
              m_aEventSinkHelpers.RemoveAt(i);
              m_ConnectionPoint.Unadvise(helper.m_dwCookie);
              // With one entry before removal, the list is now empty and the connection point is
              // released.
              if (count == 1) {
                Marshal.ReleaseComObject(m_ConnectionPoint);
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
    /// The cast throws InvalidCastException for an object that does not implement
    /// IConnectionPointContainer, so a wrong source fails here rather than on the first add.
    /// </summary>
    public IEnergyFilterEvents2_EventProvider(Object connectionPointContainer) {
      m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)connectionPointContainer);
    }
    #endregion
    #region IDisposable
    public void Dispose() {
      lock (this) {
        // The null test makes a second Dispose, or a Dispose with no handlers ever added, do
        // nothing.
        if (m_ConnectionPoint != null) {
          // Unadvises every listed helper whatever its event kind, using the cookie stored when it
          // was added.
          foreach (IEnergyFilterEvents2_SinkHelper sinkHelper in m_aEventSinkHelpers)
            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
          // Released only after all subscriptions are ended, then both fields are cleared as in
          // the last removal.
          Marshal.ReleaseComObject(m_ConnectionPoint);
          m_ConnectionPoint = null;
          m_aEventSinkHelpers = null;
        }
      }
      // Tells the runtime not to run a finalizer for this instance once it is disposed.
      GC.SuppressFinalize(this);
    }
    #endregion
  }
}
