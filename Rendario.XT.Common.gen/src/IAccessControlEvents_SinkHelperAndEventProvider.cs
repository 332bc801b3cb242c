using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Common.gen
{

// *********************************************************************//
// Definition for event: IAccessControlEvents
// *********************************************************************//
     [TypeLibType(TypeLibTypeFlags.FHidden)]
     [ClassInterface(ClassInterfaceType.None)]
     public sealed class IAccessControlEvents_SinkHelper : IAccessControlEvents
     {
          /// <summary>
          /// Null unless this helper was created by add_OnControllableChanged. Then the callback is
          /// a no-op.
          /// </summary>
          public IAccessControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate = null;
          /// <summary>
          /// Cookie from Advise, used by remove to call Unadvise for this sink only.
          /// </summary>
          public int m_dwCookie = 0;
          /// <summary>
          /// Internal, so only the event provider in this assembly creates sinks.
          /// </summary>
          internal IAccessControlEvents_SinkHelper()
          {
          }
          /// <summary>
          /// Called by the server through the event interface. The argument is passed to the
          /// handler unchanged.
          /// </summary>
          public void OnControllableChanged(bool aActiv)
          {
               // Skips the call when no delegate is set, so a helper never throws on an unset
               // delegate.
               if ( null != m_OnControllableChangedDelegate )
               {
                    m_OnControllableChangedDelegate( aActiv );
               }
          }
     }
     internal sealed partial class IAccessControlEvents_EventProvider : Rendario.XT.Common.gen.IAccessControlEvents_Event, IDisposable
     {
          //member variable for the IConnectionPointContainer object containing the Connection Point
          private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
          //member variable that stores an ArrayList of SinkHelpers
          private System.Collections.ArrayList m_aEventSinkHelpers;
          //member variable to hold the Connection Point object
          private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
          /// <summary>
          /// Runs on the first add, or again after the last sink was removed and the point
          /// released.
          /// </summary>
          private void Init()
          {
               System.Runtime.InteropServices.ComTypes.IConnectionPoint pRetVal = null;
               // Must equal the server's event interface ID, or FindConnectionPoint fails and the
               // add throws.
               System.Guid riid = new System.Guid(new byte[] {
                                       0x2E, 0x19, 0x58, 0x15, 0x4D, 0x68, 0x95, 
                                       0x4F, 0xB4, 0xC5, 0xB2, 0x51, 0xED, 0xCC, 
                                       0x6E, 0xCD});
               //FindConnectionPoint FAILS, if the COM object does not implement the interface,
             //that corresponds to the [event] Interface passed in riid
               m_ConnectionPointContainer.FindConnectionPoint(ref riid, out pRetVal);
               // If FindConnectionPoint threw, this field stays null and the next add tries again.
               m_ConnectionPoint = pRetVal;
               // A new list is made each time, so sinks from before the last release do not carry
               // over.
               m_aEventSinkHelpers = new System.Collections.ArrayList();
          }

          /// <summary>
          /// Each call adds a separate sink and cookie. Adding the same handler twice makes it run
          /// twice per event.
          /// </summary>
          public void add_OnControllableChanged(IAccessControlEvents_OnControllableChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //call init first
                    if (m_ConnectionPoint == null)
                         Init();
                    //create a new sink
                    IAccessControlEvents_SinkHelper helper =
                       new IAccessControlEvents_SinkHelper();
                    //call Advise to tell the connection point that we would like
                    //to "subscribe" to the event
                    int aCookie = 0;
                    // The helper is listed only after Advise succeeds, so every listed helper has
                    // a live cookie.
                    m_ConnectionPoint.Advise(helper, out aCookie);
                    helper.m_dwCookie = aCookie;
                    //set the delegate
                    helper.m_OnControllableChangedDelegate = handler;
                    m_aEventSinkHelpers.Add(helper);
               }
               finally
               {
                    // The lock is released in finally, so a failed Init or Advise does not block
                    // later subscribers.
                    System.Threading.Monitor.Exit(this);
               }
          }
          /// <summary>
          /// Removes one sink whose delegate equals handler. If nothing was ever added, the list is null
          /// and this does nothing.
          /// </summary>
          public void remove_OnControllableChanged(IAccessControlEvents_OnControllableChangedEventHandler handler)
          {
               //Serialize for thread safety
               System.Threading.Monitor.Enter(this);
               try
               {
                    //check if there are any sinks
                    if (m_aEventSinkHelpers != null)
                    {
                         // The bound is read once. The loop breaks right after RemoveAt, so the
                         // shifted list is never read again.
                         int index = 0;
                         //adding a second event does not add to many new
                         //entries as ATL recycles the connection points
                         //and returns the same connection point for multiple
                         //event interface types
                         //search the connection point for the delegate and remove it
                         for (int count = m_aEventSinkHelpers.Count; index < count; index++)
                         {
                              IAccessControlEvents_SinkHelper helper =
                                   (IAccessControlEvents_SinkHelper)
                                      m_aEventSinkHelpers[index];
                              if (null != helper.m_OnControllableChangedDelegate && true ==
                                    helper.m_OnControllableChangedDelegate.Equals(handler))
                              {
                                   // The entry leaves the list before Unadvise, so a throwing
                                   // Unadvise does not leave it listed.
                                   m_aEventSinkHelpers.RemoveAt(index);
                                   m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                   //if no more sinks are registered release the connection point
                                   //this will remove its reference to us, so we can be garbage collected
                                   if (count == 1)
                                   {
                                        // With the only sink gone, the connection point is
                                        // released and both fields are cleared. The next add calls
                                        // Init again.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                        m_ConnectionPoint = null;
                                        m_aEventSinkHelpers = null;
                                   }
                         // One match is removed per call, even when the same delegate was added
                         // more than once.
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
          /// Throws InvalidCastException if the object is not an IConnectionPointContainer. The
          /// lookup waits for the first add.
          /// </summary>
          public IAccessControlEvents_EventProvider(object container)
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
                         foreach (IAccessControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
