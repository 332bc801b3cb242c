/*
 * Subscribes managed handlers to a COM object's outgoing events through the standard
 * connection-point protocol. The constructor only stores the object as a connection-point
 * container, and the first add call runs Init, which looks up the connection point and creates the
 * sink list. Each add call wraps one handler in a new sink helper, advises it and keeps it with
 * its cookie. Each remove call finds the first sink holding an equal handler and unadvises it, and
 * releases the connection point once the last sink of any event is gone. All accessors and Dispose
 * lock on the instance itself, and Dispose unadvises every remaining sink.
 */
namespace Rendario.XT.Instrument.gen
{
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters;
using System.Collections;
using System.Threading;
using Rendario.XT.Common.gen;

internal sealed partial class IControlItemSemOpticalModeEvents_EventProvider : IControlItemSemOpticalModeEvents_Event, IDisposable
   {
      /// <summary>
      /// Set once by the constructor and kept for the provider's whole life, so Init can look the
      /// connection point up again after a remove or Dispose has released it.
      /// </summary>
      private    System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
      /// <summary>
      /// One entry per successful add, across all nine events. It is non-null exactly while
      /// m_ConnectionPoint is non-null, because Init sets both and the release paths clear both
      /// together.
      /// </summary>
      private    ArrayList m_aEventSinkHelpers;
      /// <summary>
      /// Null until the first add, and null again after the last sink is removed or after Dispose;
      /// every add checks this field to decide whether Init must run.
      /// </summary>
      private    System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


      /// <summary>
      /// Called only from the add methods, under the instance lock, and only when no connection
      /// point is held.
      /// </summary>
      private void Init()
      {
	     System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP;
	     // The interface identifier handed to FindConnectionPoint; the container returns the
	     // connection point for exactly this outgoing interface.
	     Guid tmp = new Guid(new byte[] { 0x38, 0xA4, 0x73, 0xC9, 0xC0, 0x40, 0xE0, 0x4D, 0x9D, 0x8A, 0xE4, 0x10, 0xAD, 0x9D, 0xC1, 0x17 } ); // {C973A438-40C0-4DE0-9D8A-E410AD9DC117}

	     // A failed lookup surfaces as an exception before either field is assigned, so the
	     // provider stays unconnected and the next add tries again.
	     m_ConnectionPointContainer.FindConnectionPoint( ref tmp, out pCP );
	     m_ConnectionPoint = pCP;
	     // A fresh list is created on every reconnect, so sinks from an earlier connection never
	     // remain in it.
	     m_aEventSinkHelpers = new System.Collections.ArrayList();
      }

      /// <summary>
      /// Each handler gets its own sink and its own Advise call. Adding the same handler twice
      /// therefore makes two subscriptions, and the source calls it twice per event.
      /// </summary>
      public void add_OnValueChanged( IControlItemSemOpticalModeEvents_OnValueChangedEventHandler _delegate )
      {
	     // Takes the same monitor that Dispose takes with lock(this), so adds, removes and Dispose
	     // never interleave on one provider.
	     Monitor.Enter(this);
	     try 
	     {
  		    // Connects lazily, so constructing a provider costs no COM calls until someone
  		    // subscribes.
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    // If Advise throws, the exception leaves through the finally block and the sink is
		    // never added to the list, so there is nothing to unadvise later.
		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    // The cookie is the only handle Unadvise accepts, so it is stored on the sink that
		    // remove and Dispose later read it from.
		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnValueChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Removing a handler that was never added, or removing while unconnected, does nothing.
      /// </summary>
      public void remove_OnValueChanged( IControlItemSemOpticalModeEvents_OnValueChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   // The count covers sinks of every event, not just this one, so it decides whether
			   // this removal empties the whole list.
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  // Sinks created by the other add methods leave this slot unset and are skipped.
				  if( pSink.m_OnValueChangedDelegate == null )
					 continue;

				  // Delegate.Equals matches on target and method, so a new delegate built from the
				  // same method and object removes the earlier subscription. Only the first match
				  // is removed.
				  if( !pSink.m_OnValueChangedDelegate.Equals( _delegate ) )
					 continue;

				  // The list is changed inside the loop, so the break below must follow;
				  // continuing with the old count would index past the shortened list.
				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  // Example: with sinks for OnValueChanged and OnFinished, cnt is 2, so removing
				  // one keeps the connection. Removing the remaining one sees cnt 1, releases the
				  // connection point and clears both fields, and the next add runs Init again.
				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence as add_OnValueChanged, storing the handler in the
      /// OnTargetValueChanged slot.
      /// </summary>
      public void add_OnTargetValueChanged( IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnTargetValueChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same search and release logic as remove_OnValueChanged, matching only the
      /// OnTargetValueChanged slot.
      /// </summary>
      public void remove_OnTargetValueChanged( IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnTargetValueChangedDelegate == null )
					 continue;

				  if( !pSink.m_OnTargetValueChangedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the OnFinished slot.
      /// </summary>
      public void add_OnFinished( IControlItemSemOpticalModeEvents_OnFinishedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnFinishedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the OnFinished slot; the last-sink release still counts
      /// sinks of every event.
      /// </summary>
      public void remove_OnFinished( IControlItemSemOpticalModeEvents_OnFinishedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnFinishedDelegate == null )
					 continue;

				  if( !pSink.m_OnFinishedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the OnControllableChanged slot.
      /// </summary>
      public void add_OnControllableChanged( IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnControllableChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the OnControllableChanged slot.
      /// </summary>
      public void remove_OnControllableChanged( IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnControllableChangedDelegate == null )
					 continue;

				  if( !pSink.m_OnControllableChangedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the OnAbortableChanged slot.
      /// </summary>
      public void add_OnAbortableChanged( IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnAbortableChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the OnAbortableChanged slot.
      /// </summary>
      public void remove_OnAbortableChanged( IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnAbortableChangedDelegate == null )
					 continue;

				  if( !pSink.m_OnAbortableChangedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the OnStateAllowedChanged slot.
      /// </summary>
      public void add_OnStateAllowedChanged( IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnStateAllowedChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the OnStateAllowedChanged slot.
      /// </summary>
      public void remove_OnStateAllowedChanged( IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnStateAllowedChangedDelegate == null )
					 continue;

				  if( !pSink.m_OnStateAllowedChangedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the OnStateDisallowedChanged slot.
      /// </summary>
      public void add_OnStateDisallowedChanged( IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnStateDisallowedChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the OnStateDisallowedChanged slot.
      /// </summary>
      public void remove_OnStateDisallowedChanged( IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnStateDisallowedChangedDelegate == null )
					 continue;

				  if( !pSink.m_OnStateDisallowedChangedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the OnError slot.
      /// </summary>
      public void add_OnError( IControlItemSemOpticalModeEvents_OnErrorEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m_OnErrorDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the OnError slot.
      /// </summary>
      public void remove_OnError( IControlItemSemOpticalModeEvents_OnErrorEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m_OnErrorDelegate == null )
					 continue;

				  if( !pSink.m_OnErrorDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same advise sequence, storing the handler in the _OnSynchronizedChanged slot.
      /// </summary>
      public void add__OnSynchronizedChanged( IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_ConnectionPoint == null )
			   Init();

		    IControlItemSemOpticalModeEvents_SinkHelper pSink = new IControlItemSemOpticalModeEvents_SinkHelper();
		    int pCookie;

		    m_ConnectionPoint.Advise( pSink, out pCookie );

		    pSink.m_dwCookie = pCookie;
		    pSink.m__OnSynchronizedChangedDelegate = _delegate;
		    m_aEventSinkHelpers.Add( pSink ); 
	     }
	     finally {  Monitor.Exit(this); }
      }
      /// <summary>
      /// Same removal logic, matching only the _OnSynchronizedChanged slot.
      /// </summary>
      public void remove__OnSynchronizedChanged( IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler _delegate )
      {
	     Monitor.Enter(this);
	     try 
	     {
  		    if( m_aEventSinkHelpers != null )
		    {
			   int cnt = m_aEventSinkHelpers.Count;
			   int index = 0;

			   for( ; index < cnt; index++ )
			   {
				  IControlItemSemOpticalModeEvents_SinkHelper pSink = (IControlItemSemOpticalModeEvents_SinkHelper) m_aEventSinkHelpers[index];
 				  
				  if( pSink.m__OnSynchronizedChangedDelegate == null )
					 continue;

				  if( !pSink.m__OnSynchronizedChangedDelegate.Equals( _delegate ) )
					 continue;

				  m_aEventSinkHelpers.RemoveAt( index );

				  m_ConnectionPoint.Unadvise( pSink.m_dwCookie );

				  if( cnt <= 1 )
				  {
					 Marshal.ReleaseComObject( m_ConnectionPoint );
					 m_ConnectionPoint = null;
					 m_aEventSinkHelpers = null;
				  }
				  break;
			   }
		    }
	     }
	     finally {  Monitor.Exit(this); }
      }

      public IControlItemSemOpticalModeEvents_EventProvider( System.Object _object )
      {
	     // The cast throws InvalidCastException for an object that is not a connection-point
	     // container. A null argument passes the cast and only fails at the first add, when Init
	     // calls FindConnectionPoint on it.
	     m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) _object;
      }

      public void Dispose()
      {
	     lock (this)
	     {
	     	// A provider that never connected, or whose sinks were all removed, holds no
	     	// connection point and has nothing to unadvise.
	     	if (m_ConnectionPoint != null)
	     	{
	     		foreach (IControlItemSemOpticalModeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
	     			m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
	     		// Only the connection point is released here; the container reference stays set,
	     		// so a later add would reconnect through Init.
	     		System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
	     		m_ConnectionPoint = null;
	     		m_aEventSinkHelpers = null;
	     	}
	     }
	     System.GC.SuppressFinalize(this);

      }

   } // class IControlItemSemOpticalModeEvents_EventProvider
} // namespace gen
