/*
 * Maps the .NET events of IActionEvents_Event onto a COM connection point, and each subscription
 * gets its own sink object. The connection point is looked up lazily: the first add_ call runs
 * Init, which asks the container given to the constructor for the connection point of a fixed
 * interface id and creates the helper list. Every add_ method advises a new
 * IActionEvents_SinkHelper that holds just its one handler, and keeps that helper with its cookie
 * in m_aEventSinkHelpers. The matching remove_ method unadvises the first helper whose delegate
 * equals the handler, and releases the connection point once none remain; Dispose unadvises
 * whatever is left. All of these lock on this instance, so calls that touch the three fields run
 * one at a time.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Collections;

namespace Rendario.XT.Instrument.gen
{
	internal sealed partial class IActionEvents_EventProvider : IActionEvents_Event, IDisposable
	{
		/// <summary>
		/// Set by the constructor and read only by Init to look up the connection point.
		/// </summary>
		private IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Holds one IActionEvents_SinkHelper per add_ call, in subscription order. It is null
		/// before the first add_ and again after the last removal or Dispose; it is set and cleared
		/// together with m_ConnectionPoint.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// A non-null value means the helpers in m_aEventSinkHelpers are advised on it. Every add_
		/// tests it for null to decide whether Init must run first.
		/// </summary>
		private IConnectionPoint m_ConnectionPoint;
		/// <summary>
		/// Called only from the add_ methods, under the lock, when m_ConnectionPoint is null. It
		/// creates a new empty helper list, which is why it must run only while no connection point
		/// is held.
		/// </summary>
		private void Init()
		{
			IConnectionPoint cp = null;
			// The 16 bytes give the interface id that is passed to FindConnectionPoint.
			Guid tmp = new Guid(new byte[]
			{
				210,
				161,
				119,
				144,
				46,
				250,
				164,
				66,
				133,
				146,
				87,
				243,
				231,
				166,
				198,
				231
			});
			// If the lookup throws, m_ConnectionPoint stays null and no list is created, so the
			// failing add_ advises nothing and the next add_ tries Init again.
			this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out cp);
			this.m_ConnectionPoint = cp;
			this.m_aEventSinkHelpers = new ArrayList();
		}
		/// <summary>
		/// Subscription steps shared by all eleven add_ methods, which differ only in which
		/// delegate field of the helper they set. Each call advises a new sink even for a handler
		/// that was already added, so a handler added twice runs twice per event until it is
		/// removed twice.
		/// </summary>
		public void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					// The connection point is looked up only once something subscribes, and again
					// after the last handler was removed or after Dispose ran.
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					// Each helper carries exactly one non-null delegate, and remove_ relies on
					// this to tell the subscriptions of different events apart.
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					// Advise comes before the delegate is stored, so a callback that arrives in
					// between finds a null delegate in the helper and is ignored. If Advise
					// throws, the helper is never added to the list.
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnStateChangedDelegate = handler;
					// Keeping the helper in the list keeps its cookie available, so remove_ and
					// Dispose can unadvise it later.
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Searches linearly from index 0 for the first helper whose OnStateChanged delegate equals
		/// handler; a handler that was never added, or was already removed, changes nothing.
		/// Example: with helpers [A, B, C] and handler equal to B's delegate, i goes 0 then 1, B is
		/// removed and unadvised, and because count was 3 the connection point stays.
		/// </summary>
		public void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler handler)
		{
			// checked makes integer overflow in this block throw instead of wrapping; here that
			// covers the index increment.
			checked
			{
				lock (this)
				{
					// The list is null before the first add_ and after the last removal or
					// Dispose, and in that case there is nothing to remove.
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								// The null test skips helpers made by the other add_ methods.
								// Delegate equality compares target and method, so an equal but
								// separate delegate instance also unsubscribes.
								if (sinkHelper.m_OnStateChangedDelegate != null && sinkHelper.m_OnStateChangedDelegate.Equals(handler))
								{
									// The helper leaves the list before Unadvise, and the loop
									// breaks right after, so the shifted indices are never read.
									this.m_aEventSinkHelpers.RemoveAt(i);
									this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
									// count was read before RemoveAt, so count <= 1 means the list
									// is now empty.
									if (count <= 1)
									{
										// With no sinks left, the COM reference to the connection
										// point is released and both fields are cleared, so the
										// next add_ runs Init and looks the connection point up
										// again.
										Marshal.ReleaseComObject(this.m_ConnectionPoint);
										this.m_ConnectionPoint = null;
										this.m_aEventSinkHelpers = null;
										break;
									}
									break;
								}
								else
								{
									// No match at index i, so the search moves on and stops once
									// all count entries have been checked.
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the helper's
		/// OnStartableChanged field.
		/// </summary>
		public void add_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnStartableChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Same search and teardown as remove_OnStateChanged, but it matches only the
		/// OnStartableChanged field, so a handler added through another add_ method is not removed
		/// here.
		/// </summary>
		public void remove_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnStartableChangedDelegate != null && sinkHelper.m_OnStartableChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnCancellableChanged
		/// field.
		/// </summary>
		public void add_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnCancellableChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only helpers whose OnCancellableChanged field equals handler match, and only the first
		/// one found is removed.
		/// </summary>
		public void remove_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnCancellableChangedDelegate != null && sinkHelper.m_OnCancellableChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnAbortableChanged
		/// field.
		/// </summary>
		public void add_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnAbortableChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Removing the last remaining helper, whatever event it served, releases the connection
		/// point shared by all eleven events.
		/// </summary>
		public void remove_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnAbortableChangedDelegate != null && sinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnTimeoutChanged field.
		/// </summary>
		public void add_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnTimeoutChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnTimeoutChanged field is compared; a missing handler falls through with no
		/// change.
		/// </summary>
		public void remove_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnTimeoutChangedDelegate != null && sinkHelper.m_OnTimeoutChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnProgressChanged field.
		/// </summary>
		public void add_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnProgressChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnProgressChanged field is compared; the first equal delegate found is removed.
		/// </summary>
		public void remove_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnProgressChangedDelegate != null && sinkHelper.m_OnProgressChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnFinished field.
		/// </summary>
		public void add_OnFinished(IActionEvents_OnFinishedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnFinishedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnFinished field is compared; the connection point is released when this was
		/// the last helper of any kind.
		/// </summary>
		public void remove_OnFinished(IActionEvents_OnFinishedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnFinishedDelegate != null && sinkHelper.m_OnFinishedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnError field.
		/// </summary>
		public void add_OnError(IActionEvents_OnErrorEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnErrorDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnError field is compared; a handler added twice needs two calls to be fully
		/// removed.
		/// </summary>
		public void remove_OnError(IActionEvents_OnErrorEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnErrorDelegate != null && sinkHelper.m_OnErrorDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnCancelled field.
		/// </summary>
		public void add_OnCancelled(IActionEvents_OnCancelledEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnCancelledDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnCancelled field is compared.
		/// </summary>
		public void remove_OnCancelled(IActionEvents_OnCancelledEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnCancelledDelegate != null && sinkHelper.m_OnCancelledDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnAborted field.
		/// </summary>
		public void add_OnAborted(IActionEvents_OnAbortedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnAbortedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnAborted field is compared.
		/// </summary>
		public void remove_OnAborted(IActionEvents_OnAbortedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnAbortedDelegate != null && sinkHelper.m_OnAbortedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Same steps as add_OnStateChanged, but the handler goes into the OnSynchronizedChanged
		/// field.
		/// </summary>
		public void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_ConnectionPoint == null)
					{
						this.Init();
					}
					IActionEvents_SinkHelper sinkHelper = new IActionEvents_SinkHelper();
					int pdwCookie = 0;
					this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
					sinkHelper.m_dwCookie = pdwCookie;
					sinkHelper.m_OnSynchronizedChangedDelegate = handler;
					this.m_aEventSinkHelpers.Add(sinkHelper);
				}
			}
		}
		/// <summary>
		/// Only the OnSynchronizedChanged field is compared.
		/// </summary>
		public void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler handler)
		{
			checked
			{
				lock (this)
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int i = 0;
						int count = this.m_aEventSinkHelpers.Count;
						if (count > 0)
						{
							while (true)
							{
								IActionEvents_SinkHelper sinkHelper = (IActionEvents_SinkHelper)this.m_aEventSinkHelpers[i];
								if (sinkHelper.m_OnSynchronizedChangedDelegate != null && sinkHelper.m_OnSynchronizedChangedDelegate.Equals(handler))
								{
									this.m_aEventSinkHelpers.RemoveAt(i);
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
								{
									i++;
									if (i >= count)
									{
										break;
									}
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// The constructor only casts and stores the container, and no connection point is looked
		/// up until the first add_. An object that does not implement IConnectionPointContainer
		/// throws InvalidCastException here.
		/// </summary>
		public IActionEvents_EventProvider(object container)
		{
			this.m_ConnectionPointContainer = (IConnectionPointContainer)container;
		}
		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				// Skipped when nothing was ever added or the last handler was already removed,
				// because both fields are null then.
				if (m_ConnectionPoint != null)
				{
					// Each helper is unadvised by the cookie it got from Advise; the list is then
					// dropped rather than emptied.
					foreach (IActionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			// Runs outside the lock even when nothing was subscribed; a second Dispose finds
			// m_ConnectionPoint null and does nothing more.
			GC.SuppressFinalize(this);
		}
	}
}
