/*
 * Connects managed delegates to COM connection-point events for two event interfaces, one for a
 * vacuum gas-type setting and one for a vacuum needle valve. Each event provider is built around a
 * source object cast to IConnectionPointContainer. On the first handler added, it looks up the
 * connection point for its interface id and starts an empty list of sink helpers. Every added
 * handler gets its own sink helper, which is advised to the connection point and keeps the
 * returned cookie; the COM source then calls the helper's interface methods, and each forwards to
 * the delegate stored in it. Removing the last handler, or calling Dispose, releases the
 * connection point, so a later add starts again with a fresh lookup.
 */
namespace Rendario.XT.Instrument.gen
{
	using System;
	using System.Collections;
	using System.Runtime.InteropServices;

	/// <summary>
	/// Sink object passed to IConnectionPoint.Advise: the COM source calls its IVacuumGasTypeEvents
	/// methods, and each forwards to the matching delegate field. With ClassInterfaceType.None, COM
	/// sees only the implemented event interface and no generated class interface.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IVacuumGasTypeEvents_SinkHelper : IVacuumGasTypeEvents
	{
		/// <summary>
		/// Delegate fields are public so the provider can fill them after construction. A helper
		/// made by one of the provider's add methods has exactly one of these set, and the others
		/// stay null.
		/// </summary>
		public IVacuumGasTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public IVacuumGasTypeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
		public IVacuumGasTypeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
		public IVacuumGasTypeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
		public IVacuumGasTypeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
		public IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
		public IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
		public IVacuumGasTypeEvents_OnErrorEventHandler m_OnErrorDelegate;
		public IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

		/// <summary>
		/// Cookie returned by Advise for this helper; the provider hands it back to Unadvise on
		/// removal or Dispose.
		/// </summary>
		public int m_dwCookie;

		public void OnValueChanged(enVacuumGasType value)
		{
			// Every advised helper is called for every event of the interface, so a null delegate
			// means this helper was made for a different event and the call is dropped.
			if ((m_OnValueChangedDelegate != null))
			{
				m_OnValueChangedDelegate.Invoke((enVacuumGasType)value);
			}
			else
			{
				return;
			}
		}

		public void OnTargetValueChanged(enVacuumGasType value)
		{
			if ((m_OnTargetValueChangedDelegate != null))
			{
				m_OnTargetValueChangedDelegate.Invoke((enVacuumGasType)value);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Same forwarding as OnValueChanged, but this event carries no value.
		/// </summary>
		public void OnFinished()
		{
			if ((m_OnFinishedDelegate != null))
			{
				m_OnFinishedDelegate.Invoke();
			}
			else
			{
				return;
			}
		}

		public void OnControllableChanged(bool value)
		{
			if ((m_OnControllableChangedDelegate != null))
			{
				m_OnControllableChangedDelegate.Invoke((bool)value);
			}
			else
			{
				return;
			}
		}

		public void OnAbortableChanged(bool value)
		{
			if ((m_OnAbortableChangedDelegate != null))
			{
				m_OnAbortableChangedDelegate.Invoke((bool)value);
			}
			else
			{
				return;
			}
		}

		public void OnStateAllowedChanged(enVacuumGasType value)
		{
			if ((m_OnStateAllowedChangedDelegate != null))
			{
				m_OnStateAllowedChangedDelegate.Invoke((enVacuumGasType)value);
			}
			else
			{
				return;
			}
		}

		public void OnStateDisallowedChanged(enVacuumGasType value)
		{
			if ((m_OnStateDisallowedChangedDelegate != null))
			{
				m_OnStateDisallowedChangedDelegate.Invoke((enVacuumGasType)value);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The error code is forwarded as the raw int, with no translation or check.
		/// </summary>
		public void OnError(int error)
		{
			if ((m_OnErrorDelegate != null))
			{
				m_OnErrorDelegate.Invoke((int)error);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Same null-checked forwarding; the leading underscore is part of the interface member
		/// name and must stay as it is.
		/// </summary>
		public void _OnSynchronizedChanged(int value)
		{
			if ((m__OnSynchronizedChangedDelegate != null))
			{
				m__OnSynchronizedChangedDelegate.Invoke((int)value);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Internal, so only this assembly creates helpers. The cookie starts at 0 and is
		/// overwritten with the real value right after Advise.
		/// </summary>
		internal IVacuumGasTypeEvents_SinkHelper()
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

	internal sealed partial class IVacuumGasTypeEvents_EventProvider : IVacuumGasTypeEvents_Event, IDisposable
	{
		/// <summary>
		/// Source object stored by the constructor; only Init reads it, to look up the connection
		/// point.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Sink helpers currently advised, in add order. It is null before the first add, and again
		/// after the last remove or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null doubles as the not-connected flag: each add method calls Init whenever it finds
		/// this null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Looks up the connection point for this provider's event interface id and starts an empty
		/// helper list. It runs only from add methods, under the lock, while m_ConnectionPoint is
		/// null.
		/// </summary>
		private void Init()
		{

		    System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// The Guid(byte[]) constructor requires exactly 16 bytes and throws ArgumentException
			// otherwise.
			Guid g = new Guid(new byte[] {
				0xAC,
				0x8A,
				0x29,
				0xC8,
				0xE0,
				0xA8,
				0x3B,
				0x42,
				0xA4,
				0x6E,
				0x82,
				0x20,
				0x25,
				0x93,
				0xCC,
				0xEB
			});

			// FindConnectionPoint is the interop wrapper for the COM method, so a failing HRESULT
			// surfaces as an exception. In that case neither field below is assigned.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			// A new list per connection, because removing the last helper or calling Dispose sets
			// the old list to null.
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Connects lazily on the first subscription of any event, then advises a new helper that
		/// carries only this handler.
		/// </summary>
		public void add_OnValueChanged(IVacuumGasTypeEvents_OnValueChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				// Advise makes the COM source start calling Helper; the cookie it returns
				// identifies this single subscription.
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				// The delegate is stored after Advise returns. Until then, calls reaching this
				// helper hit its null check and return.
				Helper.m_OnValueChangedDelegate = handler;
				// Adding the same handler twice advises two helpers, so it then receives each
				// event twice and needs two removes.
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Scans for the first helper whose OnValueChanged delegate equals handler, unadvises it
		/// and drops it from the list. No match, an empty list or a null list leaves everything
		/// unchanged. Example: with helpers for OnValueChanged and OnError (count 2), removing the
		/// first leaves one helper and keeps the connection. Removing the OnError one then sees
		/// count 1 and releases the connection point.
		/// </summary>
		public void remove_OnValueChanged(IVacuumGasTypeEvents_OnValueChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							// Helpers made for other events hold null here and are skipped.
							// Delegate Equals matches when the target and method are the same.
							if (((Helper.m_OnValueChangedDelegate != null) && Helper.m_OnValueChangedDelegate.Equals(handler)))
							{
								// RemoveAt shifts later entries down one, but a break always
								// follows, so the loop never reads a shifted index.
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								// count was taken before RemoveAt, so a value above 1 means other
								// helpers are still advised and the connection must stay.
								if ((count > 1))
								{
									break;
								}
								// The last helper is gone, so the connection-point wrapper is
								// released. Nulling both fields makes the next add run Init again.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same lazy connect and one-helper-per-handler pattern as add_OnValueChanged, storing the
		/// handler in the target-value field.
		/// </summary>
		public void add_OnTargetValueChanged(IVacuumGasTypeEvents_OnTargetValueChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnTargetValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown as remove_OnValueChanged, matched on the target-value delegate
		/// only.
		/// </summary>
		public void remove_OnTargetValueChanged(IVacuumGasTypeEvents_OnTargetValueChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnTargetValueChangedDelegate != null) && Helper.m_OnTargetValueChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the finished field.
		/// </summary>
		public void add_OnFinished(IVacuumGasTypeEvents_OnFinishedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnFinishedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the finished delegate.
		/// </summary>
		public void remove_OnFinished(IVacuumGasTypeEvents_OnFinishedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnFinishedDelegate != null) && Helper.m_OnFinishedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the controllable field.
		/// </summary>
		public void add_OnControllableChanged(IVacuumGasTypeEvents_OnControllableChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnControllableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the controllable delegate.
		/// </summary>
		public void remove_OnControllableChanged(IVacuumGasTypeEvents_OnControllableChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnControllableChangedDelegate != null) && Helper.m_OnControllableChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the abortable field.
		/// </summary>
		public void add_OnAbortableChanged(IVacuumGasTypeEvents_OnAbortableChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnAbortableChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the abortable delegate.
		/// </summary>
		public void remove_OnAbortableChanged(IVacuumGasTypeEvents_OnAbortableChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnAbortableChangedDelegate != null) && Helper.m_OnAbortableChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the state-allowed field.
		/// </summary>
		public void add_OnStateAllowedChanged(IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnStateAllowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the state-allowed delegate.
		/// </summary>
		public void remove_OnStateAllowedChanged(IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnStateAllowedChangedDelegate != null) && Helper.m_OnStateAllowedChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the state-disallowed field.
		/// </summary>
		public void add_OnStateDisallowedChanged(IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnStateDisallowedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the state-disallowed delegate.
		/// </summary>
		public void remove_OnStateDisallowedChanged(IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnStateDisallowedChangedDelegate != null) && Helper.m_OnStateDisallowedChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the error field.
		/// </summary>
		public void add_OnError(IVacuumGasTypeEvents_OnErrorEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnErrorDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the error delegate.
		/// </summary>
		public void remove_OnError(IVacuumGasTypeEvents_OnErrorEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnErrorDelegate != null) && Helper.m_OnErrorDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the synchronized-changed field.
		/// </summary>
		public void add__OnSynchronizedChanged(IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumGasTypeEvents_SinkHelper Helper = new IVacuumGasTypeEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m__OnSynchronizedChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the synchronized-changed delegate.
		/// </summary>
		public void remove__OnSynchronizedChanged(IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumGasTypeEvents_SinkHelper Helper = (IVacuumGasTypeEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m__OnSynchronizedChangedDelegate != null) && Helper.m__OnSynchronizedChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Only stores the container; no COM call happens until the first add. The cast throws
		/// InvalidCastException when source does not support IConnectionPointContainer.
		/// </summary>
		public IVacuumGasTypeEvents_EventProvider(object source)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
		}

		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			// Takes the same lock as add and remove, so teardown cannot interleave with a
			// subscription change on this provider.
			lock (this)
			{
				// Null here means nothing was ever added, the last handler was already removed, or
				// Dispose already ran, so a second call does nothing inside the lock.
				if (m_ConnectionPoint != null)
				{
					// Each cookie is unadvised before the wrapper is released, because Unadvise
					// needs the live connection point.
					foreach (IVacuumGasTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					// After this, an add call would run Init again and reconnect.
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	/// <summary>
	/// Needle-valve counterpart of the gas-type sink helper: the COM source calls these three
	/// methods, and each forwards to its delegate field when that field is set.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden), System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	public sealed class IVacuumNeedleValveEvents_SinkHelper : IVacuumNeedleValveEvents
	{
		/// <summary>
		/// A helper made by the provider has exactly one of these three set.
		/// </summary>
		public IVacuumNeedleValveEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
		public IVacuumNeedleValveEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
		public IVacuumNeedleValveEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;

		/// <summary>
		/// Cookie from Advise, passed back to Unadvise on removal or Dispose.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Dropped when null, because this helper was advised for one of the other two events.
		/// </summary>
		public void OnStateChanged(VacuumNeedleValveState state)
		{
			if ((m_OnStateChangedDelegate != null))
			{
				m_OnStateChangedDelegate.Invoke((VacuumNeedleValveState)state);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// The double is forwarded unchanged, with no range check.
		/// </summary>
		public void OnValueChanged(double value)
		{
			if ((m_OnValueChangedDelegate != null))
			{
				m_OnValueChangedDelegate.Invoke((double)value);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Same null-checked forwarding, for the color event.
		/// </summary>
		public void OnColorChanged(VacuumDeviceColor color)
		{
			if ((m_OnColorChangedDelegate != null))
			{
				m_OnColorChangedDelegate.Invoke((VacuumDeviceColor)color);
			}
			else
			{
				return;
			}
		}

		/// <summary>
		/// Cookie 0 is a placeholder until the provider stores the value from Advise.
		/// </summary>
		internal IVacuumNeedleValveEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
			m_OnValueChangedDelegate = null;
			m_OnColorChangedDelegate = null;
		}

	}

	internal sealed partial class IVacuumNeedleValveEvents_EventProvider : IVacuumNeedleValveEvents_Event, IDisposable
	{
		/// <summary>
		/// Needle-valve event source; read only by Init.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
		/// <summary>
		/// Advised needle-valve helpers. It is null before the first add and after the last remove
		/// or Dispose.
		/// </summary>
		private ArrayList m_aEventSinkHelpers;
		/// <summary>
		/// Null means not connected; each add method calls Init when it finds this null.
		/// </summary>
		private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;


		/// <summary>
		/// Same lookup as the gas-type Init, but for the needle-valve event interface id.
		/// </summary>
		private void Init()
		{

		    System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
			// Must be exactly 16 bytes for the Guid constructor.
			Guid g = new Guid(new byte[] {
				0x82,
				0xDD,
				0x64,
				0x38,
				0x64,
				0x5B,
				0xAD,
				0x43,
				0x86,
				0xCC,
				0x6B,
				0x96,
				0x4E,
				0x6,
				0x7E,
				0x56
			});

			// A failing HRESULT surfaces as an exception here, before either field is assigned.
			m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
			m_ConnectionPoint = tmp;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Connects on first use and advises a new helper that carries only this state handler.
		/// </summary>
		public void add_OnStateChanged(IVacuumNeedleValveEvents_OnStateChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumNeedleValveEvents_SinkHelper Helper = new IVacuumNeedleValveEvents_SinkHelper();
				int Cookie = 0;
				// The cookie identifies this subscription for the later Unadvise.
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Removes the first helper whose state delegate equals handler. It keeps the connection
		/// while other helpers remain, and releases it when this was the last one.
		/// </summary>
		public void remove_OnStateChanged(IVacuumNeedleValveEvents_OnStateChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumNeedleValveEvents_SinkHelper Helper = (IVacuumNeedleValveEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnStateChangedDelegate != null) && Helper.m_OnStateChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								// count is the size before RemoveAt; above 1 means other helpers
								// remain.
								if ((count > 1))
								{
									break;
								}
								// The last helper is gone: release the wrapper and null both
								// fields so the next add reconnects.
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern as add_OnStateChanged, storing the handler in the value field.
		/// </summary>
		public void add_OnValueChanged(IVacuumNeedleValveEvents_OnValueChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumNeedleValveEvents_SinkHelper Helper = new IVacuumNeedleValveEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnValueChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the value delegate.
		/// </summary>
		public void remove_OnValueChanged(IVacuumNeedleValveEvents_OnValueChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumNeedleValveEvents_SinkHelper Helper = (IVacuumNeedleValveEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnValueChangedDelegate != null) && Helper.m_OnValueChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Same pattern, storing the handler in the color field.
		/// </summary>
		public void add_OnColorChanged(IVacuumNeedleValveEvents_OnColorChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_ConnectionPoint == null))
				{
					Init();
				}
				IVacuumNeedleValveEvents_SinkHelper Helper = new IVacuumNeedleValveEvents_SinkHelper();
				int Cookie = 0;
				m_ConnectionPoint.Advise(Helper, out Cookie);
				Helper.m_dwCookie = Cookie;
				Helper.m_OnColorChangedDelegate = handler;
				m_aEventSinkHelpers.Add(Helper);
			}
		}

		/// <summary>
		/// Same search and teardown, matched on the color delegate.
		/// </summary>
		public void remove_OnColorChanged(IVacuumNeedleValveEvents_OnColorChangedEventHandler handler)
		{
			lock (this)
			{
				if ((m_aEventSinkHelpers != null))
				{
					int count = m_aEventSinkHelpers.Count;
					int i = 0;
					if ((0 < count))
					{
						do
						{
							IVacuumNeedleValveEvents_SinkHelper Helper = (IVacuumNeedleValveEvents_SinkHelper)m_aEventSinkHelpers[i];
							if (((Helper.m_OnColorChangedDelegate != null) && Helper.m_OnColorChangedDelegate.Equals(handler)))
							{
								m_aEventSinkHelpers.RemoveAt(i);
								m_ConnectionPoint.Unadvise(Helper.m_dwCookie);
								if ((count > 1))
								{
									break;
								}
								System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
								m_ConnectionPoint = null;
								m_aEventSinkHelpers = null;
								break;
							}
							i++;
						} while ((i < count));
					}
				}
			}
		}

		/// <summary>
		/// Stores the container only; the cast throws InvalidCastException if source lacks
		/// IConnectionPointContainer.
		/// </summary>
		public IVacuumNeedleValveEvents_EventProvider(object source)
		{
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)source;
		}

		/// <summary>
		/// Unadvises every sink still advised, releases the connection point and suppresses
		/// finalization.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				// Nothing to tear down if never connected, already emptied by removes, or already
				// disposed.
				if (m_ConnectionPoint != null)
				{
					// Unadvise every remaining cookie before the connection point is released.
					foreach (IVacuumNeedleValveEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}
}
