using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Common.gen
{
// *********************************************************************//
// Definition for event: IParameterFloatEvents
// *********************************************************************//
     [TypeLibType(TypeLibTypeFlags.FHidden)]
     [ClassInterface(ClassInterfaceType.None)]
     public sealed class IParameterFloatEvents_SinkHelper : IParameterFloatEvents
     {
          /// <summary>
          /// At most one of these three fields is set per helper, namely the one whose add method
          /// created it. The others stay null.
          /// </summary>
          public IParameterFloatEvents_OnValueChangedEventHandler m_OnValueChangedDelegate = null;
          public IParameterFloatEvents_OnLimitsChangedEventHandler m_OnLimitsChangedDelegate = null;
          public IParameterFloatEvents_OnAccessibleChangedEventHandler m_OnAccessibleChangedDelegate = null;
          /// <summary>
          /// Cookie returned by Advise, needed by remove to detach exactly this sink.
          /// </summary>
          public int m_dwCookie = 0;
          /// <summary>
          /// Internal, so sinks are created only by the event provider.
          /// </summary>
          internal IParameterFloatEvents_SinkHelper()
          {
          }
          /// <summary>
          /// The value from the server is passed on unchanged.
          /// </summary>
          public void OnValueChanged(double arNewValue)
          {
               // A helper created for another event has this field null and ignores the call.
               if ( null != m_OnValueChangedDelegate )
               {
                    m_OnValueChangedDelegate( arNewValue );
               }
          }
          /// <summary>
          /// Both bounds arrive in one call and are passed on in the same order, minimum then
          /// maximum.
          /// </summary>
          public void OnLimitsChanged(double arNewMinValue, double arNewMaxValue)
          {
               // No handler set means no call. This keeps helpers for OnValueChanged or
               // OnAccessibleChanged silent here.
               if ( null != m_OnLimitsChangedDelegate )
               {
                    m_OnLimitsChangedDelegate( arNewMinValue,  arNewMaxValue );
               }
          }
          /// <summary>
          /// The enAccessType value is forwarded as received, with no range check.
          /// </summary>
          public void OnAccessibleChanged(enAccessType eNewAccess)
          {
               // Null unless this helper was created by add_OnAccessibleChanged.
               if ( null != m_OnAccessibleChangedDelegate )
               {
                    m_OnAccessibleChangedDelegate( eNewAccess );
               }
          }
     }
     internal sealed partial class IParameterFloatEvents_EventProvider : Rendario.XT.Common.gen.IParameterFloatEvents_Event, IDisposable
     {
          //member variable for the IConnectionPointContainer object containing the Connection Point
          private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
          //member variable that stores an ArrayList of SinkHelpers
          private System.Collections.ArrayList m_aEventSinkHelpers;
          //member variable to hold the Connection Point object
          private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
          /// <summary>
          /// Lazy lookup, repeated after the last handler was removed and the point released.
          /// </summary>
          private void Init()
          {
               System.Runtime.InteropServices.ComTypes.IConnectionPoint pRetVal = null;
               // Event interface ID. FindConnectionPoint succeeds only if the server supports
               // exactly this interface.
               System.Guid riid = new System.Guid(new byte[] {
                                       0x0B, 0xF8, 0xF9, 0xD4, 0x4D, 0xA1, 0xC8, 
                                       0x4F, 0xB6, 0xBF, 0x0B, 0x7F, 0x7B, 0xC4, 
                                       0xB6, 0xAD});
               //FindConnectionPoint FAILS, if the COM object does not implement the interface,
             //that corresponds to the [event] Interface passed in riid
               m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pRetVal);
               // Not reached if the lookup threw, so the provider stays uninitialised and a later
               // add tries again.
               m_ConnectionPoint = pRetVal;
               // The list always exists exactly while a connection point is held.
               m_aEventSinkHelpers = new System.Collections.ArrayList();
          }

          /// <summary>
          /// Each subscription gets its own sink and Advise cookie. Only OnValueChanged is wired to
          /// handler.
          /// </summary>
          public void add_OnValueChanged(IParameterFloatEvents_OnValueChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IParameterFloatEvents_SinkHelper helper =
                       new IParameterFloatEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    // A failed Advise throws before the helper is listed, so remove never finds a
                    // sink without a cookie.
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnValueChangedDelegate = handler;
                    // Listed after the cookie is stored, because remove reads it from the helper.
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    // The lock is released in finally, so later add and remove calls are not
                    // blocked after a failure.
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes the first sink whose OnValueChanged delegate equals handler. Delegates with the same
          /// target and method match.
          /// </summary>
          public void remove_OnValueChanged(IParameterFloatEvents_OnValueChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         // The count is read once. The single RemoveAt is followed by break, so no
                         // shifted index is read.
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IParameterFloatEvents_SinkHelper helper =
                                   (IParameterFloatEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnValueChangedDelegate && true ==
                                    helper.m_OnValueChangedDelegate.Equals(handler))
                              {
                                   // The entry leaves the list before Unadvise, so a throwing
                                   // Unadvise still leaves it unlisted.
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // A count of 1 means this was the last sink for any of the
                                        // three events, so the point is released. The next add
                                        // re-runs Init.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                   }
                         // One sink per call. A handler added twice needs two removes.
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
          /// Same pattern. Only OnLimitsChanged is set on the new sink.
          /// </summary>
          public void add_OnLimitsChanged(IParameterFloatEvents_OnLimitsChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IParameterFloatEvents_SinkHelper helper =
                       new IParameterFloatEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnLimitsChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes one sink whose OnLimitsChanged delegate equals handler. No sinks or no match means
          /// nothing changes.
          /// </summary>
          public void remove_OnLimitsChanged(IParameterFloatEvents_OnLimitsChangedEventHandler handler)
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
                              IParameterFloatEvents_SinkHelper helper =
                                   (IParameterFloatEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnLimitsChangedDelegate && true ==
                                    helper.m_OnLimitsChangedDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // Only the last remaining sink triggers this release.
                                        // Sinks for other events keep the point alive.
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
          /// Same pattern. Only OnAccessibleChanged is set on the new sink.
          /// </summary>
          public void add_OnAccessibleChanged(IParameterFloatEvents_OnAccessibleChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IParameterFloatEvents_SinkHelper helper =
                       new IParameterFloatEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnAccessibleChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes one matching OnAccessibleChanged sink per call.
          /// </summary>
          public void remove_OnAccessibleChanged(IParameterFloatEvents_OnAccessibleChangedEventHandler handler)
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
                              IParameterFloatEvents_SinkHelper helper =
                                   (IParameterFloatEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnAccessibleChangedDelegate && true ==
                                    helper.m_OnAccessibleChangedDelegate.Equals(handler))
                              {
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // With this release both fields become null, so the next
                                        // add looks up the connection point again.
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
          /// The cast throws if the object is not a connection point container. Nothing is looked
          /// up until the first add.
          /// </summary>
          public IParameterFloatEvents_EventProvider(object container)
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
                         foreach (IParameterFloatEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
