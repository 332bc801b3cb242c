/*
 * Connects .NET delegates to COM connection-point events. Each event provider holds the object's
 * IConnectionPointContainer and finds the connection point the first time a handler is added. For
 * every handler it creates a new sink helper, advises it, keeps the returned cookie on the helper,
 * and stores the helper in a list. Removing a handler unadvises the first helper whose delegate
 * equals it; when the list empties, or on Dispose, the connection point is released and lookup
 * starts again on the next add. Sink helpers receive the COM callbacks and invoke their stored
 * delegate when it is not null.
 */
namespace Rendario.XT.Instrument.gen
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;
	using System.Runtime.InteropServices.ComTypes;




	internal sealed partial class IParameterDBBeamTypeEvents_EventProvider : IParameterDBBeamTypeEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor's cast and used only by Init to look up the connection point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add call. It is null until the first add and is
		/// reset to null after the last removal or on Dispose.
		/// </summary>
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Serves as the connected flag: a null value makes the next add call run Init again.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Looks up the connection point and starts a fresh, empty helper list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint rConnectionPoint = null;
			// Interface ID of the outgoing event interface requested from the container.
			Guid TempGUID = new Guid(new byte[] { 0x89,0x67,0x2D,0xD0,0x55,0xEC,0x7A,0x4D,0x92,0xC6,0x74,0x28,0x59,0x4C,0x29,0x57 });
			// FindConnectionPoint returns void in the ComTypes signature, so a failed lookup
			// throws. m_ConnectionPoint then stays null and the next add retries Init.
			m_ConnectionPointContainer.FindConnectionPoint(ref TempGUID, out rConnectionPoint);
			m_ConnectionPoint = rConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Each call advises its own helper, so adding the same delegate twice creates two
		/// connections that need two removals.
		/// </summary>
		public void add_OnValueChanged(IParameterDBBeamTypeEvents_OnValueChangedEventHandler TheDelegate)
		{
			// Locking the instance keeps the connect, list and release steps from overlapping with
			// remove and Dispose.
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IParameterDBBeamTypeEvents_SinkHelper EventSinkHelper = new IParameterDBBeamTypeEvents_SinkHelper();
				int Cookie;
				// If Advise throws, the helper is never added to the list, so no cookie is left to
				// unadvise.
				m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
				EventSinkHelper.m_dwCookie = Cookie;
				// Combining with the helper's null field returns TheDelegate itself. This equality
				// is what remove_OnValueChanged compares against.
				EventSinkHelper.m_OnValueChangedDelegate = (IParameterDBBeamTypeEvents_OnValueChangedEventHandler)System.Delegate.Combine(EventSinkHelper.m_OnValueChangedDelegate, TheDelegate);
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
		}

		/// <summary>
		/// Searches the helpers in order and removes only the first one whose delegate equals
		/// TheDelegate. An unmatched delegate leaves everything unchanged.
		/// </summary>
		public void remove_OnValueChanged(IParameterDBBeamTypeEvents_OnValueChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int i = 0;
					// An empty list skips the search, because the do-while body would otherwise
					// index element 0.
					if (0 < Count)
					{
						do
						{
							IParameterDBBeamTypeEvents_SinkHelper EventSinkHelper = (IParameterDBBeamTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							// Delegate equality compares target and method, so a handler built
							// again from the same method on the same object still matches.
							if (EventSinkHelper.m_OnValueChangedDelegate != null && EventSinkHelper.m_OnValueChangedDelegate.Equals(TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								// Count was taken before RemoveAt. A value of 1 means the list has
								// just become empty: with one helper, Count is 1 and the point is
								// released, while with two helpers Count is 2 and the connection
								// stays.
								if (Count <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						} while (i < Count);
					}
				}
			}
		}

		/// <summary>
		/// Only casts the container; no COM connection exists until the first add. A container
		/// without IConnectionPointContainer throws InvalidCastException here.
		/// </summary>
		public IParameterDBBeamTypeEvents_EventProvider(object  container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		/// <summary>
		/// Unadvises every remaining helper by cookie and then releases the connection point. A
		/// second call finds m_ConnectionPoint null and does nothing inside the lock.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (IParameterDBBeamTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs outside the lock and on every call, whether or not anything was connected.
			System.GC.SuppressFinalize(this);
		}
	}



	/// <summary>
	/// This sink object is passed to Advise, and the event source calls OnValueChanged on it.
	/// FHidden hides the type from type-library browsers, and ClassInterfaceType.None exposes it to
	/// COM only through IHolderConfigEvents.
	/// </summary>
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IHolderConfigEvents_SinkHelper : IHolderConfigEvents
	{
		public IHolderConfigEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		/// <summary>
		/// Cookie returned by Advise. The provider passes it to Unadvise to disconnect this helper.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// The provider calls Advise before it assigns the delegate, so a callback arriving in
		/// between finds null and is dropped.
		/// </summary>
		public void OnValueChanged(int value)
		{
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate(value);
		}

		/// <summary>
		/// The constructor is internal, so helpers are created only inside this assembly by the
		/// event provider.
		/// </summary>
		internal IHolderConfigEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnValueChangedDelegate = null;
		}
	}

	internal sealed partial class IHolderConfigEvents_EventProvider : IHolderConfigEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A null value here means no connection is open. add_OnValueChanged tests it to decide
		/// whether to run Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		private void Init()
		{
			IConnectionPoint rConnectionPoint = null;
			// Interface ID passed to FindConnectionPoint; it differs from the other providers'
			// IDs, so each provider binds to its own event interface.
			Guid TempGUID = new Guid(new byte[] { 0x35,0xE3,0xA8,0xFA,0x88,0xC5,0xAE,0x4A,0x8F,0xBA,0xF1,0xC1,0xAD,0xC8,0xFE,0x23 });
			m_ConnectionPointContainer.FindConnectionPoint(ref TempGUID, out rConnectionPoint);
			m_ConnectionPoint = rConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_OnValueChanged(IHolderConfigEvents_OnValueChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				IHolderConfigEvents_SinkHelper EventSinkHelper = new IHolderConfigEvents_SinkHelper();
				int Cookie;
				m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
				EventSinkHelper.m_dwCookie = Cookie;
				// Combining with null yields TheDelegate unchanged, so equality in
				// remove_OnValueChanged finds this helper.
				EventSinkHelper.m_OnValueChangedDelegate = (IHolderConfigEvents_OnValueChangedEventHandler)System.Delegate.Combine(EventSinkHelper.m_OnValueChangedDelegate, TheDelegate);
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
		}

		public void remove_OnValueChanged(IHolderConfigEvents_OnValueChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < Count)
					{
						do
						{
							IHolderConfigEvents_SinkHelper EventSinkHelper = (IHolderConfigEvents_SinkHelper)m_aEventSinkHelpers[i];
							// Helpers whose delegate is null are skipped before Equals is called.
							if (EventSinkHelper.m_OnValueChangedDelegate != null && EventSinkHelper.m_OnValueChangedDelegate.Equals(TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								// Count is the pre-removal size, so this branch runs only when the
								// removed helper was the last one.
								if (Count <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						} while (i < Count);
					}
				}
			}
		}

		public IHolderConfigEvents_EventProvider(object  container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Each cookie was stored on its helper in add_OnValueChanged, so every stored
					// connection is closed before the point is released.
					foreach (IHolderConfigEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
	/// Handles both segment events. Each helper the provider creates has only one of the two
	/// delegates set, so the other callback reaches the helper and is ignored by its null check.
	/// </summary>
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class ISegmentEvents_SinkHelper : ISegmentEvents
	{
		public ISegmentEvents_OnEnableChangedEventHandler m_OnEnableChangedDelegate;
		public ISegmentEvents_OnPolarityChangedEventHandler m_OnPolarityChangedDelegate;
		/// <summary>
		/// Identifies this helper's advise connection for Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Only helpers created by add_OnEnableChanged have this delegate set.
		/// </summary>
		public void OnEnableChanged(bool enabled)
		{
			if (m_OnEnableChangedDelegate != null)
				m_OnEnableChangedDelegate(enabled);
		}

		/// <summary>
		/// Only helpers created by add_OnPolarityChanged have this delegate set.
		/// </summary>
		public void OnPolarityChanged(enPolarity polarity)
		{
			if (m_OnPolarityChangedDelegate != null)
				m_OnPolarityChangedDelegate(polarity);
		}

		/// <summary>
		/// Both delegates start null; the provider fills in exactly one after advising.
		/// </summary>
		internal ISegmentEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnEnableChangedDelegate = null;
			m_OnPolarityChangedDelegate = null;
		}
	}

	internal sealed partial class ISegmentEvents_EventProvider : ISegmentEvents_Event, IDisposable
	{
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		private System.Collections.ArrayList m_aEventSinkHelpers;
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Both events share this single connection point and helper list.
		/// </summary>
		private void Init()
		{
			IConnectionPoint rConnectionPoint = null;
			Guid TempGUID = new Guid(new byte[] { 0x74,0x4A,0x71,0x46,0x31,0xE6,0xB5,0x4F,0xBD,0x6D,0x06,0xA0,0xD0,0xD8,0x18,0xFB });
			m_ConnectionPointContainer.FindConnectionPoint(ref TempGUID, out rConnectionPoint);
			m_ConnectionPoint = rConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		public void add_OnEnableChanged(ISegmentEvents_OnEnableChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISegmentEvents_SinkHelper EventSinkHelper = new ISegmentEvents_SinkHelper();
				int Cookie;
				m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
				EventSinkHelper.m_dwCookie = Cookie;
				// Only the enable delegate is set, so this helper forwards OnEnableChanged calls
				// and drops OnPolarityChanged calls.
				EventSinkHelper.m_OnEnableChangedDelegate = (ISegmentEvents_OnEnableChangedEventHandler)System.Delegate.Combine(EventSinkHelper.m_OnEnableChangedDelegate, TheDelegate);
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
		}

		public void remove_OnEnableChanged(ISegmentEvents_OnEnableChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < Count)
					{
						do
						{
							ISegmentEvents_SinkHelper EventSinkHelper = (ISegmentEvents_SinkHelper)m_aEventSinkHelpers[i];
							// The search covers helpers of both events but matches only on the
							// enable delegate, so a polarity helper is never removed here.
							if (EventSinkHelper.m_OnEnableChangedDelegate != null && EventSinkHelper.m_OnEnableChangedDelegate.Equals(TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								// Count includes helpers of both events. With one enable helper
								// and one polarity helper, Count is 2, and removing the enable
								// handler keeps the connection open for the polarity handler.
								if (Count <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						} while (i < Count);
					}
				}
			}
		}

		public void add_OnPolarityChanged(ISegmentEvents_OnPolarityChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ISegmentEvents_SinkHelper EventSinkHelper = new ISegmentEvents_SinkHelper();
				int Cookie;
				m_ConnectionPoint.Advise(EventSinkHelper, out Cookie);
				EventSinkHelper.m_dwCookie = Cookie;
				// Mirrors add_OnEnableChanged, but sets only the polarity delegate.
				EventSinkHelper.m_OnPolarityChangedDelegate = (ISegmentEvents_OnPolarityChangedEventHandler)System.Delegate.Combine(EventSinkHelper.m_OnPolarityChangedDelegate, TheDelegate);
				m_aEventSinkHelpers.Add(EventSinkHelper);
			}
		}

		public void remove_OnPolarityChanged(ISegmentEvents_OnPolarityChangedEventHandler TheDelegate)
		{
			lock (this)
			{
				if (m_aEventSinkHelpers != null)
				{
					int Count = m_aEventSinkHelpers.Count;
					int i = 0;
					if (0 < Count)
					{
						do
						{
							ISegmentEvents_SinkHelper EventSinkHelper = (ISegmentEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (EventSinkHelper.m_OnPolarityChangedDelegate != null && EventSinkHelper.m_OnPolarityChangedDelegate.Equals(TheDelegate))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(EventSinkHelper.m_dwCookie);
								// As in remove_OnEnableChanged, the point is released only when no
								// helper of either event remains.
								if (Count <= 1)
								{
									System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
									m_ConnectionPoint = null;
									m_aEventSinkHelpers = null;
								}
								break;
							}
							i++;
						} while (i < Count);
					}
				}
			}
		}

		public ISegmentEvents_EventProvider(object  container)
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}

		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					// Unadvises helpers of both events in one pass.
					foreach (ISegmentEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
	/// Receives nine detector-type callbacks and forwards each one to its own delegate field. A
	/// callback whose field is null does nothing.
	/// </summary>
	[TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
	[ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IControlItemDetectorTypeEvents_SinkHelper : IControlItemDetectorTypeEvents
	{
		public IControlItemDetectorTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
		public IControlItemDetectorTypeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
		public IControlItemDetectorTypeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		public IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
		public IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
		public IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
		public IControlItemDetectorTypeEvents_OnErrorEventHandler m_OnErrorDelegate;
		public IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
		/// <summary>
		/// Cookie from Advise, needed to disconnect this helper.
		/// </summary>
		public int m_dwCookie;

		public void OnValueChanged(enDetectorType value)
		{
			if (m_OnValueChangedDelegate != null)
				m_OnValueChangedDelegate(value);
		}

		public void OnTargetValueChanged(enDetectorType value)
		{
			if (m_OnTargetValueChangedDelegate != null)
				m_OnTargetValueChangedDelegate(value);
		}

		/// <summary>
		/// Forwards a callback that carries no argument.
		/// </summary>
		public void OnFinished()
		{
			if (m_OnFinishedDelegate != null)
				m_OnFinishedDelegate();
		}

		public void OnControllableChanged(bool controllable)
		{
			if (m_OnControllableChangedDelegate != null)
				m_OnControllableChangedDelegate(controllable);
		}

		public void OnAbortableChanged(bool abortable)
		{
			if (m_OnAbortableChangedDelegate != null)
				m_OnAbortableChangedDelegate(abortable);
		}

		public void OnStateAllowedChanged(enDetectorType state)
		{
			if (m_OnStateAllowedChangedDelegate != null)
				m_OnStateAllowedChangedDelegate(state);
		}

		public void OnStateDisallowedChanged(enDetectorType state)
		{
			if (m_OnStateDisallowedChangedDelegate != null)
				m_OnStateDisallowedChangedDelegate(state);
		}

		/// <summary>
		/// Passes the error code through unchanged; no value is interpreted here.
		/// </summary>
		public void OnError(int errorCode)
		{
			if (m_OnErrorDelegate != null)
				m_OnErrorDelegate(errorCode);
		}

		public void _OnSynchronizedChanged(int value)
		{
			if (m__OnSynchronizedChangedDelegate != null)
				m__OnSynchronizedChangedDelegate(value);
		}

		/// <summary>
		/// All delegate fields and the cookie start empty. They are filled in when the helper is
		/// advised and a handler is attached.
		/// </summary>
		internal IControlItemDetectorTypeEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnValueChangedDelegate = null;
			m_OnTargetValueChangedDelegate = null;
			m_OnFinishedDelegate = null;
			m_OnControllableChangedDelegate = null;
			m_OnAbortableChangedDelegate = null;
			m_OnStateAllowedChangedDelegate = null;
			m_OnStateDisallowedChangedDelegate = null;
			m_OnErrorDelegate = null;
			m__OnSynchronizedChangedDelegate = null;
		}
	}
}
