/*
 * Connects COM connection-point events to .NET delegates for three event interfaces. Each event
 * provider holds the container object and looks up its connection point only on the first
 * subscription. From then on, each add call creates a new sink helper, advises it, stores the
 * returned cookie and delegate on it, and appends it to a shared list. Remove calls unadvise the
 * first matching helper and release the connection point once the list empties, while Dispose
 * unadvises every helper at once. The sink helpers are the COM-visible objects that receive the
 * calls, and each one forwards a call to its stored delegate only when that delegate is not null.
 */
namespace Rendario.XT.Instrument.gen
{
	using Rendario.XT.Common.gen;

	using System;
	using System.Collections;
	using System.Reflection;

	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;

	// Client connection point that we currently don't expose to outside the Interop assembly
	// This hooks up events and delegates them to the actual events on the top level class
	internal sealed partial class ILevelingStateControlEvents_EventProvider : ILevelingStateControlEvents_Event, IDisposable
	{
		/// <summary>
		/// Set once by the constructor and read only by Init to look up the connection point;
		/// nothing in this class releases it.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add call, of any event kind. It is null before the
		/// first add and again after the last remove or Dispose, and remove methods treat null as
		/// nothing subscribed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until Init succeeds and reset to null together with the helper list, so add methods
		/// use it as the lazy-initialisation flag.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// Create our connection point
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface identifier passed to FindConnectionPoint; changing any byte asks the
			// container for a different connection point.
			Guid guid = new Guid(new byte[]{0x3b,0x07,0xb9,0x79,0x5b,0x0e,0xbe,0x4d,0xa1,0x14,0xf9,0x47,0x4c,0xc9,0xca,0x33});
			// FindConnectionPoint in the ComTypes declaration turns a failing HRESULT into an
			// exception, so on failure both fields stay null and the next add tries again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
			this.m_ConnectionPoint = pCP;
			// The list is created only after the connection point is found, which keeps the two
			// fields null or non-null together.
			this.m_aEventSinkHelpers = new ArrayList();
		}


		/// <summary>
		/// Every call advises a separate sink, even for a delegate already added, so adding one
		/// delegate twice means it runs twice per event and needs two removes.
		/// </summary>
		public void add_OnValueChanged(ILevelingStateControlEvents_OnValueChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				// If Advise throws, the helper has not been added to the list yet, so nothing in
				// the list needs undoing.
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				// Only this delegate field is set, so this helper forwards value-change calls
				// alone, whatever else the connection point sends it.
				_SinkHelper.m_OnValueChangedDelegate = _Delegate;
				// Appending keeps the list in subscription order, which is the order remove
				// methods scan.
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		/// <summary>
		/// Scans for the first helper whose value-change field equals the argument. Delegate
		/// equality compares target and method, so a newly built delegate for the same handler also
		/// matches. A delegate that is not found is ignored.
		/// </summary>
		public void remove_OnValueChanged(ILevelingStateControlEvents_OnValueChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Helpers created by other add methods leave this field null, and the null
					// check skips them.
					if( null!=_SinkHelper.m_OnValueChangedDelegate && _SinkHelper.m_OnValueChangedDelegate.Equals( _Delegate ))
					{
						// Removing inside the loop is harmless because the break right after stops
						// the loop before the shifted indices or the stale count are used again.
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						// cnt is the count before removal, so 1 means the list is now empty. With
						// two subscriptions, cnt is 2 and the connection point stays; the next
						// removal sees 1 and releases it.
						if( 1 == cnt )
						{
							// After release both fields are null, so a later add calls Init again
							// and a later remove returns early.
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Same sequence as add_OnValueChanged, but the delegate goes into the target-value field;
		/// every event kind shares the one list and connection point.
		/// </summary>
		public void add_OnTargetValueChanged(ILevelingStateControlEvents_OnTargetValueChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnTargetValueChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnTargetValueChanged(ILevelingStateControlEvents_OnTargetValueChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Matching looks only at the target-value field, so an equal delegate
					// registered for another event is not removed here.
					if( null!=_SinkHelper.m_OnTargetValueChangedDelegate && _SinkHelper.m_OnTargetValueChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						// The release happens when the last helper of any kind goes away, not just
						// the last target-value helper.
						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Lazily initialises and advises a new sink that forwards only finished notifications.
		/// </summary>
		public void add_OnFinished(ILevelingStateControlEvents_OnFinishedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnFinishedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnFinished(ILevelingStateControlEvents_OnFinishedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Only helpers whose finished field holds an equal delegate qualify; the first
					// one found in list order is removed.
					if( null!=_SinkHelper.m_OnFinishedDelegate && _SinkHelper.m_OnFinishedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Advises a fresh sink that forwards only controllable-changed notifications; its cookie
		/// is what the matching remove passes to Unadvise.
		/// </summary>
		public void add_OnControllableChanged(ILevelingStateControlEvents_OnControllableChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnControllableChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnControllableChanged(ILevelingStateControlEvents_OnControllableChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Compares against the controllable-changed field alone; helpers for other
					// events have it null.
					if( null!=_SinkHelper.m_OnControllableChangedDelegate && _SinkHelper.m_OnControllableChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Same lazy init and per-subscription Advise, storing the delegate in the
		/// abortable-changed field.
		/// </summary>
		public void add_OnAbortableChanged(ILevelingStateControlEvents_OnAbortableChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnAbortableChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnAbortableChanged(ILevelingStateControlEvents_OnAbortableChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Matches on the abortable-changed field; on a match the helper is unadvised
					// with its own cookie.
					if( null!=_SinkHelper.m_OnAbortableChangedDelegate && _SinkHelper.m_OnAbortableChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink carrying only the state-allowed delegate.
		/// </summary>
		public void add_OnStateAllowedChanged(ILevelingStateControlEvents_OnStateAllowedChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnStateAllowedChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnStateAllowedChanged(ILevelingStateControlEvents_OnStateAllowedChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// First helper with an equal state-allowed delegate is removed; later
					// duplicates stay subscribed.
					if( null!=_SinkHelper.m_OnStateAllowedChangedDelegate && _SinkHelper.m_OnStateAllowedChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink carrying only the state-disallowed delegate.
		/// </summary>
		public void add_OnStateDisallowedChanged(ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnStateDisallowedChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnStateDisallowedChanged(ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Matches on the state-disallowed field only.
					if( null!=_SinkHelper.m_OnStateDisallowedChangedDelegate && _SinkHelper.m_OnStateDisallowedChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Advises a new sink carrying only the error delegate.
		/// </summary>
		public void add_OnError(ILevelingStateControlEvents_OnErrorEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnErrorDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnError(ILevelingStateControlEvents_OnErrorEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Matches on the error field only; with no match the list and connection point
					// are left unchanged.
					if( null!=_SinkHelper.m_OnErrorDelegate && _SinkHelper.m_OnErrorDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Same pattern for the event whose name begins with an underscore; the helper field
		/// carries the same leading underscore.
		/// </summary>
		public void add__OnSynchronizedChanged(ILevelingStateControlEvents__OnSynchronizedChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				ILevelingStateControlEvents_SinkHelper _SinkHelper = new ILevelingStateControlEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m__OnSynchronizedChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove__OnSynchronizedChanged(ILevelingStateControlEvents__OnSynchronizedChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					ILevelingStateControlEvents_SinkHelper _SinkHelper = (ILevelingStateControlEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Matches on the underscore-prefixed synchronized-changed field.
					if( null!=_SinkHelper.m__OnSynchronizedChangedDelegate && _SinkHelper.m__OnSynchronizedChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		// Constructor
		public ILevelingStateControlEvents_EventProvider( Object container )
		{
			// The cast throws InvalidCastException if container does not implement
			// IConnectionPointContainer, so construction fails early instead of on the first
			// subscription.
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDispose
		public void Dispose()
		{
			// Unadvises every remaining helper with its cookie, then releases the connection
			// point. A second Dispose finds it null and does nothing, and an add after Dispose
			// simply runs Init again.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (ILevelingStateControlEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs whether or not anything was subscribed, so the object is never queued for
			// finalization after Dispose.
			System.GC.SuppressFinalize( this );
		}
	}


	/// <summary>
	/// The COM object handed to Advise for polygon-scan-type events. FHidden hides it in the type
	/// library, and ClassInterfaceType.None means COM sees only the event interface it implements.
	/// </summary>
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IParameterPolygonScanTypeEvents_SinkHelper : IParameterPolygonScanTypeEvents
	{
		
		/// <summary>
		/// Public so the provider can set it after Advise; null means incoming calls are ignored.
		/// </summary>
		public IParameterPolygonScanTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

		/// <summary>
		/// Cookie returned by Advise, which Unadvise needs to detach this exact sink; it stays 0
		/// until the provider stores it.
		/// </summary>
		public int m_dwCookie;

		public void OnValueChanged( enParameterPolygonScanType newValue)
		{
			// Copying the field into a local makes the null check and the invoke use the same
			// delegate even if the field is reassigned between them.
			IParameterPolygonScanTypeEvents_OnValueChangedEventHandler tempDelegate = null;
			tempDelegate = m_OnValueChangedDelegate;
			if( null != tempDelegate )
			{
				tempDelegate(newValue);
			}
		}

		/// <summary>
		/// Internal, so only code in this assembly, such as the provider, creates sinks.
		/// </summary>
		internal IParameterPolygonScanTypeEvents_SinkHelper()
		{
			this.m_dwCookie = 0;

			this.m_OnValueChangedDelegate = null;
		}
	}

	// Client connection point that we currently don't expose to outside the Interop assembly
	// This hooks up events and delegates them to the actual events on the top level class
	internal sealed partial class IParameterPolygonScanTypeEvents_EventProvider : IParameterPolygonScanTypeEvents_Event, IDisposable
	{
		/// <summary>
		/// Container given to the constructor, used only by Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// One polygon-scan-type helper per add call; null whenever nothing is subscribed.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until first subscription and after the last removal or Dispose.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// Create our connection point
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface identifier of the polygon-scan-type event interface requested from the
			// container.
			Guid guid = new Guid(new byte[]{0xbb,0x73,0x81,0xd3,0x67,0x3c,0x34,0x44,0x88,0x00,0x71,0xbe,0xd0,0x26,0x50,0xaf});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
			this.m_ConnectionPoint = pCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}


		/// <summary>
		/// Only one event exists here, so every helper in the list carries a value-change delegate.
		/// </summary>
		public void add_OnValueChanged(IParameterPolygonScanTypeEvents_OnValueChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				IParameterPolygonScanTypeEvents_SinkHelper _SinkHelper = new IParameterPolygonScanTypeEvents_SinkHelper();
				int dwCookie = 0;
				// The new sink is advised before the delegate is stored, and the helper's null
				// check ignores calls that arrive in between.
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnValueChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		/// <summary>
		/// Removes the first sink whose delegate equals the argument and unadvises it with its
		/// cookie.
		/// </summary>
		public void remove_OnValueChanged(IParameterPolygonScanTypeEvents_OnValueChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					IParameterPolygonScanTypeEvents_SinkHelper _SinkHelper = (IParameterPolygonScanTypeEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					if( null!=_SinkHelper.m_OnValueChangedDelegate && _SinkHelper.m_OnValueChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						// cnt counts before removal; a value of 1 means this was the last
						// subscription, so the connection point is released.
						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		// Constructor
		public IParameterPolygonScanTypeEvents_EventProvider( Object container )
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDispose
		public void Dispose()
		{
			// Unadvises each stored cookie before releasing the connection point, then clears both
			// fields so later calls see an unsubscribed provider.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IParameterPolygonScanTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize( this );
		}
	}

	/// <summary>
	/// Sink for pattern-cleaning cross-section events. Each instance serves one subscription, so
	/// only one of its two delegate fields is set and calls of the other kind are ignored by the
	/// null check.
	/// </summary>
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IPatternCleaningCrossSectionEvents_SinkHelper : IPatternCleaningCrossSectionEvents
	{
		
		/// <summary>
		/// Set only by add_OnError; null on helpers created for state-change subscriptions.
		/// </summary>
		public IPatternCleaningCrossSectionEvents_OnErrorEventHandler m_OnErrorDelegate;
		/// <summary>
		/// Set only by add_OnStateChanged; null on helpers created for error subscriptions.
		/// </summary>
		public IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

		/// <summary>
		/// Cookie from Advise, used by remove and Dispose to unadvise this sink.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Passes the integer argument unchanged to the error delegate.
		/// </summary>
		public void OnError(int a)
		{
			IPatternCleaningCrossSectionEvents_OnErrorEventHandler tempDelegate = null;
			tempDelegate = m_OnErrorDelegate;
			if( null != tempDelegate )
			{
				tempDelegate(a);
			}
		}
		/// <summary>
		/// Passes the pattern state unchanged to the state-change delegate.
		/// </summary>
		public void OnStateChanged( enPatternState a)
		{
			IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler tempDelegate = null;
			tempDelegate = m_OnStateChangedDelegate;
			if( null != tempDelegate )
			{
				tempDelegate(a);
			}
		}

		/// <summary>
		/// Starts with no cookie and no delegates; the provider fills in one delegate after Advise
		/// succeeds.
		/// </summary>
		internal IPatternCleaningCrossSectionEvents_SinkHelper()
		{
			this.m_dwCookie = 0;

			this.m_OnErrorDelegate = null;
			this.m_OnStateChangedDelegate = null;
		}
	}

	// Client connection point that we currently don't expose to outside the Interop assembly
	// This hooks up events and delegates them to the actual events on the top level class
	internal sealed partial class IPatternCleaningCrossSectionEvents_EventProvider : IPatternCleaningCrossSectionEvents_Event, IDisposable
	{
		/// <summary>
		/// Container whose connection point Init looks up.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Error and state-change helpers share this one list.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// One connection point serves both event kinds and is released only when the shared list
		/// empties.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		// Create our connection point
		private void Init()
		{
			System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
			// Interface identifier of the pattern-cleaning cross-section event interface.
			Guid guid = new Guid(new byte[]{0xa9,0x6e,0x77,0xab,0xc0,0x44,0x75,0x44,0xa2,0xf3,0x2d,0xed,0x17,0x68,0x9a,0xc8});
			this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out pCP);
			this.m_ConnectionPoint = pCP;
			this.m_aEventSinkHelpers = new ArrayList();
		}


		/// <summary>
		/// Each error subscription gets its own advised sink, so the same delegate added twice is
		/// invoked twice per error.
		/// </summary>
		public void add_OnError(IPatternCleaningCrossSectionEvents_OnErrorEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				IPatternCleaningCrossSectionEvents_SinkHelper _SinkHelper = new IPatternCleaningCrossSectionEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnErrorDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnError(IPatternCleaningCrossSectionEvents_OnErrorEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					IPatternCleaningCrossSectionEvents_SinkHelper _SinkHelper = (IPatternCleaningCrossSectionEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// State-change helpers leave the error field null, so they are skipped here.
					if( null!=_SinkHelper.m_OnErrorDelegate && _SinkHelper.m_OnErrorDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						// The connection point is released only when no helper of either kind
						// remains.
						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Creates and advises a sink whose only delegate is the state-change handler.
		/// </summary>
		public void add_OnStateChanged(IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == this.m_ConnectionPoint )
					this.Init();

				IPatternCleaningCrossSectionEvents_SinkHelper _SinkHelper = new IPatternCleaningCrossSectionEvents_SinkHelper();
				int dwCookie = 0;
				this.m_ConnectionPoint.Advise(_SinkHelper, out dwCookie);
				_SinkHelper.m_dwCookie = dwCookie;
				_SinkHelper.m_OnStateChangedDelegate = _Delegate;
				m_aEventSinkHelpers.Add(_SinkHelper);
			}
		}

		public void remove_OnStateChanged(IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler _Delegate)
		{
			lock( this )
			{
				if( null == m_aEventSinkHelpers )
					return;

				int cnt = m_aEventSinkHelpers.Count;

				for( int index = 0; index < cnt; index++)
				{
					IPatternCleaningCrossSectionEvents_SinkHelper _SinkHelper = (IPatternCleaningCrossSectionEvents_SinkHelper) m_aEventSinkHelpers[ index ];

					// Matches on the state-change field only; the first equal delegate in
					// subscription order is removed.
					if( null!=_SinkHelper.m_OnStateChangedDelegate && _SinkHelper.m_OnStateChangedDelegate.Equals( _Delegate ))
					{
						m_aEventSinkHelpers.RemoveAt( index );
						this.m_ConnectionPoint.Unadvise( _SinkHelper.m_dwCookie );

						if( 1 == cnt )
						{
							Marshal.ReleaseComObject( this.m_ConnectionPoint );
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}

						break;
					}
				}
			}
		}

		// Constructor
		public IPatternCleaningCrossSectionEvents_EventProvider( Object container )
		{
			this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
		}

		// IDispose
		public void Dispose()
		{
			// Detaches every sink of both kinds and releases the connection point; calling it
			// again is a no-op because the connection point is then null.
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IPatternCleaningCrossSectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			System.GC.SuppressFinalize( this );
		}
	}
}
