/*
 * Forwards light-switch state-change notifications from a COM object to .NET delegates through a
 * COM connection point. The event provider holds only a weak reference to the source, which must
 * implement IConnectionPointContainer. On the first handler added, it looks up the connection
 * point. Each handler then gets its own sink helper, which is registered with Advise and kept with
 * its cookie. Removing the last sink, or calling Dispose, unregisters the sinks and releases the
 * connection point. All of this shared state is changed only while the provider instance is
 * locked.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Threading;

#pragma warning disable 1591

namespace IomExternalLightControlRCW
{
	
	[TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
	public sealed class ILightSwitchEvents_SinkHelper : ILightSwitchEvents
	{
		/// <summary>
		/// Invoked for each incoming notification; while it is null, notifications are received but
		/// go nowhere.
		/// </summary>
		public ILightSwitchEvents_OnLightSwitchStateChangedEventHandler m_OnLightSwitchStateChangedDelegate;

		/// <summary>
		/// Cookie returned by Advise, passed back to Unadvise to end this sink's subscription.
		/// </summary>
		public int m_dwCookie;

		public void OnLightSwitchStateChanged(enLightSwitchState state)
		{
			if (m_OnLightSwitchStateChangedDelegate != null)
			{
				m_OnLightSwitchStateChangedDelegate(state);
			}
		}

		internal ILightSwitchEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnLightSwitchStateChangedDelegate = null;
		}
	}

	internal sealed partial class ILightSwitchEvents_EventProvider : ILightSwitchEvents_Event, IDisposable
	{
 		/// <summary>
 		/// Weak, so the provider does not keep the COM source alive; Init dereferences Target, so
 		/// the source must still exist when the first handler is added.
 		/// </summary>
 		private WeakReference m_wkConnectionPointContainer;

		private ArrayList m_aEventSinkHelpers;

		private IConnectionPoint m_ConnectionPoint;

		/// <summary>
		/// Runs lazily under the provider lock, and again after the last sink was removed, starting
		/// a fresh sink list each time.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			Guid guid = new Guid(new byte[] { 191, 168, 138, 96, 205, 149, 100, 68, 163, 67, 9, 64, 239, 190, 163, 186 });
			((IConnectionPointContainer)m_wkConnectionPointContainer.Target).FindConnectionPoint(ref guid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			m_aEventSinkHelpers = new ArrayList();
		}

		/// <summary>
		/// Every call creates and advises a separate sink, so adding the same handler twice yields
		/// two subscriptions and two calls per notification.
		/// </summary>
		public void add_OnLightSwitchStateChanged(ILightSwitchEvents_OnLightSwitchStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				if (m_ConnectionPoint == null)
				{
					Init();
				}
				ILightSwitchEvents_SinkHelper sinkHelper = new ILightSwitchEvents_SinkHelper();
				int pdwCookie = 0;
				// Advise happens before the sink is stored, so if it throws, nothing is added to
				// the list.
				m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
				sinkHelper.m_dwCookie = pdwCookie;
				sinkHelper.m_OnLightSwitchStateChangedDelegate = handler;
				m_aEventSinkHelpers.Add(sinkHelper);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Removes only the first sink whose delegate equals the handler; count is read before
		/// removal, so removing from a one-sink list releases the connection point and resets the
		/// provider for a later Init.
		/// </summary>
		public void remove_OnLightSwitchStateChanged(ILightSwitchEvents_OnLightSwitchStateChangedEventHandler handler)
		{
			bool lockTaken = false;
			try
			{
				Monitor.Enter(this, ref lockTaken);
				// Null before any handler was added and after the last one was removed, so removal
				// is then a no-op.
				if (m_aEventSinkHelpers == null)
				{
					return;
				}
				int count = m_aEventSinkHelpers.Count;
				int i = 0;
				if (0 >= count)
				{
					return;
				}
				do
				{
					ILightSwitchEvents_SinkHelper sinkHelper = (ILightSwitchEvents_SinkHelper)m_aEventSinkHelpers[i];
					if (sinkHelper.m_OnLightSwitchStateChangedDelegate != null && sinkHelper.m_OnLightSwitchStateChangedDelegate.Equals(handler))
					{
						m_aEventSinkHelpers.RemoveAt(i);
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						if (count <= 1)
						{
							Marshal.ReleaseComObject(m_ConnectionPoint);
							m_ConnectionPoint = null;
							m_aEventSinkHelpers = null;
							break;
						}
						break;
					}
					i++;
				}
				while (i < count);
			}
			finally
			{
				if (lockTaken)
				{
					Monitor.Exit(this);
				}
			}
		}

		public ILightSwitchEvents_EventProvider(object container)
		{
			m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)container, false);
		}

		/// <summary>
		/// A second call finds the connection point null and skips straight to SuppressFinalize.
		/// </summary>
		public void Dispose()
		{
			lock (this)
			{
				if (m_ConnectionPoint != null)
				{
					foreach (ILightSwitchEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
						m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
					Marshal.ReleaseComObject(m_ConnectionPoint);
					m_ConnectionPoint = null;
					m_aEventSinkHelpers = null;
				}
			}
			GC.SuppressFinalize(this);
		}
	}

	[ComImport, Guid("9B083AE2-B201-43AA-95FE-5C92A23CF880"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
	public interface IExternalLightControl
	{
		[return: MarshalAs(UnmanagedType.Interface)]
		coLightSwitch ExternalLightState();
	}

	[ComImport, Guid("608AA8BF-95CD-4464-A343-0940EFBEA3BA"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
	public interface ILightSwitchEvents
	{
		void OnLightSwitchStateChanged([In, ComAliasName("IomExternalLightControlRCW.enLightSwitchState")] enLightSwitchState State);
	}

	[ComVisible(false)]
	public delegate void ILightSwitchEvents_OnLightSwitchStateChangedEventHandler([In, ComAliasName("IomExternalLightControlRCW.enLightSwitchState")] enLightSwitchState State);

	public enum __MIDL___MIDL_itf_IomExternalLightControl_0000_0000_0001
	{
		enLightSwitchState_Unknown,
		enLightSwitchState_Off,
		enLightSwitchState_On
	}

	/// <summary>
	/// Values are 0 for Unknown, 1 for Off and 2 for On, in the same order as the enum above.
	/// </summary>
	public enum enLightSwitchState
	{
		enLightSwitchState_Unknown,
		enLightSwitchState_Off,
		enLightSwitchState_On
	}
}
