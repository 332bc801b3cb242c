using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Common.gen
{
// *********************************************************************//
// Definition for event: IControlItemBooleanEvents
// *********************************************************************//
     internal sealed partial class IControlItemBooleanEvents_EventProvider : Rendario.XT.Common.gen.IControlItemBooleanEvents_Event, IDisposable
     {
          //member variable for the IConnectionPointContainer object containing the Connection Point
          private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
          //member variable that stores an ArrayList of SinkHelpers
          private System.Collections.ArrayList m_aEventSinkHelpers;
          //member variable to hold the Connection Point object
          private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
          /// <summary>
          /// Looks up the connection point only on first subscription, or again after the last
          /// handler was removed and the point released. The list of sinks is created here too, so
          /// it exists exactly while a connection point is held.
          /// </summary>
          private void Init()
          {
               System.Runtime.InteropServices.ComTypes.IConnectionPoint pRetVal = null;
               // Interface ID of the event interface. It must match the server's event interface
               // exactly, or no connection point is found.
               System.Guid riid = new System.Guid(new byte[] {
                                       0x4B, 0xF3, 0x02, 0x91, 0xF3, 0x41, 0xA3, 
                                       0x46, 0xAB, 0x95, 0x88, 0x1A, 0xB8, 0x3E, 
                                       0x82, 0xFF});
               //FindConnectionPoint FAILS, if the COM object does not implement the interface,
             //that corresponds to the [event] Interface passed in riid
               m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pRetVal);
               // The connection point is stored before the list is created. If FindConnectionPoint
               // throws, neither field is set, and the next add tries Init again.
               m_ConnectionPoint = pRetVal;
               // A fresh list is made on every Init, so no stale sinks survive from before the
               // point was last released.
               m_aEventSinkHelpers = new System.Collections.ArrayList();
          }

          /// <summary>
          /// Each handler gets its own sink and its own Advise cookie, even when the same delegate
          /// is added twice. Adding the same delegate twice means the server calls it twice, and it
          /// takes two removes to stop both.
          /// </summary>
          public void add_OnFinished(IControlItemBooleanEvents_OnFinishedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               // The lock is released in finally, so a failure in Init or Advise does not leave
               // later add or remove calls blocked.
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    // If Advise throws, the helper is never added to the list, so no list entry
                    // exists without a live cookie.
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    // The cookie is kept on the helper because Unadvise needs that exact value to
                    // detach this one sink.
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnFinishedDelegate = handler;
                    // The helper is listed only after Advise succeeded. Remove looks for it by its
                    // delegate field alone.
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes only the first sink whose OnFinished delegate equals handler. Delegate equality
          /// compares target and method, so an equal but separately created delegate also matches.
          /// If nothing was ever added, or handler is unknown, this does nothing.
          /// </summary>
          public void remove_OnFinished(IControlItemBooleanEvents_OnFinishedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               // Uses the same lock as the add methods, so the list and the connection point never
               // change under a running search.
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         // The loop bound is read once. This is safe only because the loop ends
                         // right after the single RemoveAt.
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              // All sinks in this list share one type. A helper added for another
                              // event has a null field here and is skipped.
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              // The null test skips helpers created for other events of this
                              // interface, which share this list.
                              if (null != helper.m_OnFinishedDelegate && true ==
                                    helper.m_OnFinishedDelegate.Equals(handler))
                              {
                                   // The entry leaves the list before Unadvise is called, so if
                                   // Unadvise throws, the list no longer holds a sink whose cookie
                                   // may already be invalid.
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   // After this call the server stops calling this helper,
                                   // whatever other sinks stay attached.
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // A count of 1 here means the removed sink was the only
                                        // one, for any event of this interface. For example, with
                                        // OnFinished and OnError each added once, removing
                                        // OnFinished keeps the point and removing OnError after it
                                        // releases it.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        // Setting this to null makes the next add call Init again.
                                        m_ConnectionPoint = null;
                                        // Setting this to null makes later removes no-ops until an
                                        // add re-creates the list.
                                        m_aEventSinkHelpers = null;
                                   }
                         // Only one matching sink is removed per call, even if the same delegate
                         // was added more than once.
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
          /// <summary>
          /// Same pattern as add_OnFinished. Only the OnControllableChanged field is set, so this
          /// sink forwards nothing else.
          /// </summary>
          public void add_OnControllableChanged(IControlItemBooleanEvents_OnControllableChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    // Advise comes before the cookie is stored and the helper is listed. A failed
                    // Advise leaves no list entry behind.
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnControllableChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Searches the shared list for a sink whose OnControllableChanged delegate equals handler.
          /// Sinks for other events are skipped by the null test.
          /// </summary>
          public void remove_OnControllableChanged(IControlItemBooleanEvents_OnControllableChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnControllableChangedDelegate && true ==
                                    helper.m_OnControllableChangedDelegate.Equals(handler))
                              {
                                   // The removal and the Unadvise belong to the same sink, and its
                                   // cookie is read from that helper.
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // The last sink of any event is gone, so the connection
                                        // point is released and the next add looks it up again.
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
          /// <summary>
          /// Same pattern. One sink and one cookie per added OnAbortableChanged handler.
          /// </summary>
          public void add_OnAbortableChanged(IControlItemBooleanEvents_OnAbortableChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnAbortableChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes one matching OnAbortableChanged sink per call. With no sinks or no match, this
          /// does nothing.
          /// </summary>
          public void remove_OnAbortableChanged(IControlItemBooleanEvents_OnAbortableChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnAbortableChangedDelegate && true ==
                                    helper.m_OnAbortableChangedDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // Releasing here ties the life of the connection point to
                                        // having at least one sink.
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
          /// <summary>
          /// Same pattern. The sink forwards only OnValueChanged to handler.
          /// </summary>
          public void add_OnValueChanged(IControlItemBooleanEvents_OnValueChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnValueChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes the first sink whose OnValueChanged delegate equals handler, then detaches its
          /// cookie.
          /// </summary>
          public void remove_OnValueChanged(IControlItemBooleanEvents_OnValueChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnValueChangedDelegate && true ==
                                    helper.m_OnValueChangedDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // The count was read before RemoveAt, so 1 means the list
                                        // is now empty.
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
          /// <summary>
          /// Same pattern. The sink forwards only OnTargetValueChanged.
          /// </summary>
          public void add_OnTargetValueChanged(IControlItemBooleanEvents_OnTargetValueChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnTargetValueChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes one matching OnTargetValueChanged sink per call.
          /// </summary>
          public void remove_OnTargetValueChanged(IControlItemBooleanEvents_OnTargetValueChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnTargetValueChangedDelegate && true ==
                                    helper.m_OnTargetValueChangedDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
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
          /// <summary>
          /// Same pattern. The sink forwards only OnError.
          /// </summary>
          public void add_OnError(IControlItemBooleanEvents_OnErrorEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnErrorDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes one matching OnError sink per call. If none matches, the connection point is
          /// left as it is.
          /// </summary>
          public void remove_OnError(IControlItemBooleanEvents_OnErrorEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnErrorDelegate && true ==
                                    helper.m_OnErrorDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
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
          /// <summary>
          /// Same pattern for the event named with a leading underscore. The names must stay
          /// matched to the helper's m__ field.
          /// </summary>
          public void add__OnSynchronizedChanged(IControlItemBooleanEvents__OnSynchronizedChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IControlItemBooleanEvents_SinkHelper helper =
                       new IControlItemBooleanEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m__OnSynchronizedChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Matches on m__OnSynchronizedChangedDelegate only. Sinks for other events are skipped.
          /// </summary>
          public void remove__OnSynchronizedChanged(IControlItemBooleanEvents__OnSynchronizedChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IControlItemBooleanEvents_SinkHelper helper =
                                   (IControlItemBooleanEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m__OnSynchronizedChangedDelegate && true ==
                                    helper.m__OnSynchronizedChangedDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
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
          /// <summary>
          /// The cast throws InvalidCastException if the object does not implement
          /// IConnectionPointContainer. No connection point is looked up until the first add.
          /// </summary>
          public IControlItemBooleanEvents_EventProvider(object container)
          {
               //store reference to the ConnectionPoint Container
               m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
          }
          public void Dispose()
          {
               lock (this)
               {
                    if (m_ConnectionPoint != null)
                    {
                         foreach (IControlItemBooleanEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                              m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                         System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                         m_ConnectionPoint = null;
                         m_aEventSinkHelpers = null;
                    }
               }
               System.GC.SuppressFinalize(this);
          }
     }
} // Rendario.XT.Common.gen
