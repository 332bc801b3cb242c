/*
 * Bridges one COM connection point to .NET handlers for nine events. Each add_ method advises a
 * new sink helper on the connection point and stores the handler in it. Each remove_ method finds
 * the matching helper, unadvises it by its cookie and drops it from the list. The connection point
 * is looked up from the container on the first add, and released when the last helper is removed
 * or when Dispose runs; the next add after a release looks it up again. All three fields are
 * shared state, read and replaced only under lock(this) outside the constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;
namespace Rendario.XT.Instrument.gen
	{
	/// <summary>
	/// Handles adding and removing Events
	/// </summary>
	internal sealed partial class IControlItemDetectorTypeEvents_EventProvider : Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_Event, IDisposable
		{
		/// <summary>
		/// Set once by the constructor and kept for the life of the instance. Init uses it to look
		/// the connection point up again each time m_ConnectionPoint has been released.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one sink helper per successful add, each with its own advise cookie and one
		/// delegate field set. It is null before the first add and again after the last remove or
		/// Dispose, which is why every remove checks it first.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null until the first add, and set back to null whenever it is released. The add methods
		/// treat null here as the signal to run Init.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only under the lock, by an add method, when m_ConnectionPoint is null. It looks
		/// the connection point up and starts a new empty helper list, so no list from before is
		/// reused.
		/// </summary>
		private void Init()
			{
			IConnectionPoint tmpConnectionPoint = null;
			// Interface ID of the source interface whose connection point is requested. It is
			// passed by ref because FindConnectionPoint takes it that way.
			Guid tmpIID = new Guid(0xa17d4561, 0xef7f, 0x45b5, 0xb4, 0xc0, 0x75, 0x9e, 0x8e, 0xfc, 0x39, 0x20);
			// A failing lookup surfaces as an exception. That leaves m_ConnectionPoint null and
			// escapes the calling add method before any helper is created.
			m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
			m_ConnectionPoint = tmpConnectionPoint;
			m_aEventSinkHelpers = new ArrayList();
			}
		/// <summary>
		/// Each call advises a separate helper, so the same handler added twice gets two cookies
		/// and two list entries, and needs two removes.
		/// </summary>
		public void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnValueChangedEventHandler handler)
			{
			// The lock keeps the null check, Init, Advise and the list update together, so two
			// threads adding on this instance cannot both run Init.
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				// Advise hands the helper to the COM source and returns the cookie that Unadvise
				// needs later. If Advise throws, nothing is stored and the list is unchanged.
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnValueChangedDelegate = handler;
				// The helper is added only after Advise succeeded, so every entry in the list
				// carries a cookie from a completed Advise.
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		/// <summary>
		/// Removes only the first helper whose delegate equals handler; a handler added twice needs two
		/// removes. A handler that was never added is ignored.
		/// </summary>
		public void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnValueChangedEventHandler handler)
			{
			lock (this)
				{
				// Null here means one of three things: no add has run since construction, the last
				// helper was removed, or Dispose ran. In each case the call does nothing.
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				// nCount is read once before the loop. Because the loop breaks right after its
				// single RemoveAt, the shrinking list is never indexed past its end.
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					// Helpers made for other events have this field null and are skipped, so one
					// list can hold helpers for all nine events. Delegate equality compares target
					// and method, so a new delegate built from the same method and object still
					// matches.
					if ((tmp.m_OnValueChangedDelegate != null) && (tmp.m_OnValueChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						// Unadvise uses the cookie stored by the matching add, which ends only
						// this helper's connection and leaves the others advised.
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						// nCount == 1 means this was the only helper for any event, so the list is
						// now empty. Example: two adds give a count of 2. The first remove sees 2
						// and keeps the connection point. The second sees 1, releases it and nulls
						// both fields, so the next add runs Init again.
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		/// <summary>
		/// Same pattern as add_OnValueChanged. Only the delegate field set on the new helper
		/// differs, and that field is what remove_OnTargetValueChanged later matches on.
		/// </summary>
		public void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnTargetValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		/// <summary>
		/// Works like remove_OnValueChanged but compares only the OnTargetValueChanged field, so
		/// helpers advised for other events are never unadvised here.
		/// </summary>
		public void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnTargetValueChangedDelegate != null) && (tmp.m_OnTargetValueChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						// The release test counts helpers of every event. A single remaining
						// OnTargetValueChanged helper keeps the connection point alive as long as
						// any other handler is still in the list.
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		public void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnFinishedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnFinishedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		/// <summary>
		/// A handler that was never added, or was already removed, finds no match. The loop then
		/// ends without changing anything.
		/// </summary>
		public void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnFinishedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnFinishedDelegate != null) && (tmp.m_OnFinishedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		public void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnControllableChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				// Only this field is set; the cookie and every other delegate field keep their
				// constructor values, apart from the cookie assigned just above.
				tmp.m_OnControllableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		public void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnControllableChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnControllableChangedDelegate != null) && (tmp.m_OnControllableChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		public void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnAbortableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		/// <summary>
		/// When this removes the last helper of any kind, the connection point is released just as
		/// in the other removes.
		/// </summary>
		public void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnAbortableChangedDelegate != null) && (tmp.m_OnAbortableChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		public void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnStateAllowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		public void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnStateAllowedChangedDelegate != null) && (tmp.m_OnStateAllowedChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		public void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnStateDisallowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		public void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnStateDisallowedChangedDelegate != null) && (tmp.m_OnStateDisallowedChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		/// <summary>
		/// Like the other adds, this may run Init first, so a lookup failure can surface from here
		/// on the first add after construction or after a release.
		/// </summary>
		public void add_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnErrorEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				tmp.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		public void remove_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnErrorEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m_OnErrorDelegate != null) && (tmp.m_OnErrorDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		public void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_ConnectionPoint == null)
					{
					Init();
					}
				Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = new Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper();
				int dwCookie = 0;
				m_ConnectionPoint.Advise(tmp, out dwCookie);
				tmp.m_dwCookie = dwCookie;
				// The helper field is set after Advise has already returned, just as in every
				// other add method.
				tmp.m__OnSynchronizedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(tmp);
				}
			}
		public void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler handler)
			{
			lock (this)
				{
				if (m_aEventSinkHelpers == null)
					{
					return;
					}
				int nCount = m_aEventSinkHelpers.Count;
				for (int i = 0;i < nCount;++i)
					{
					Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper tmp = (Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_SinkHelper)(m_aEventSinkHelpers[i]);
					if ((tmp.m__OnSynchronizedChangedDelegate != null) && (tmp.m__OnSynchronizedChangedDelegate.Equals(handler)))
						{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(tmp.m_dwCookie);
						if (nCount == 1)
							{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint=null;
							m_aEventSinkHelpers = null;
							}
						break;
						}
					}
				}
			}
		/// <summary>
		/// Initializes a new instance of the IControlItemDetectorTypeEvents_EventProvider class.
		/// </summary>
		public IControlItemDetectorTypeEvents_EventProvider(object connectionPointContainer_In)
			{
			// The cast queries the passed object for IConnectionPointContainer and throws
			// InvalidCastException if the object does not provide it. No connection point is
			// looked up here; that waits for the first add.
			m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer_In;
			}
		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
			{
			lock (this)
			{
				// With m_ConnectionPoint null nothing is advised, so Dispose only suppresses
				// finalization. A second Dispose takes this path too.
				if (m_ConnectionPoint != null)
				{
					// Every remaining helper is unadvised by its own cookie before the connection
					// point is released, whatever event it was added for.
					foreach (IControlItemDetectorTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					// Afterwards an add would run Init again through the still-held container, and
					// every remove returns at once on the null list.
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
			}
		}
	}
