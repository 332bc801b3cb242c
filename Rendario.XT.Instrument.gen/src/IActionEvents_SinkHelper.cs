/*
 * Receives the IActionEvents callbacks from the COM source for one subscription and passes each
 * one to the matching delegate field. ClassInterfaceType.None shows COM only the interfaces the
 * class implements, and FHidden keeps the type from being shown in type-library browsers.
 * IActionEvents_EventProvider sets one delegate per instance, so every callback but that one finds
 * its field null and returns without doing anything.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IActionEvents_SinkHelper : IActionEvents
	{
		/// <summary>
		/// Each of these eleven fields is filled by the matching add_ method of the provider and
		/// compared by the matching remove_ method.
		/// </summary>
		public IActionEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

		public IActionEvents_OnStartableChangedEventHandler m_OnStartableChangedDelegate;

		public IActionEvents_OnCancellableChangedEventHandler m_OnCancellableChangedDelegate;

		public IActionEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

		public IActionEvents_OnTimeoutChangedEventHandler m_OnTimeoutChangedDelegate;

		public IActionEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;

		public IActionEvents_OnFinishedEventHandler m_OnFinishedDelegate;

		public IActionEvents_OnErrorEventHandler m_OnErrorDelegate;

		public IActionEvents_OnCancelledEventHandler m_OnCancelledDelegate;

		public IActionEvents_OnAbortedEventHandler m_OnAbortedDelegate;

		public IActionEvents_OnSynchronizedChangedEventHandler m_OnSynchronizedChangedDelegate;

		/// <summary>
		/// Starts at 0 and is set by the provider after Advise; the same value is later passed to
		/// Unadvise.
		/// </summary>
		public int m_dwCookie;

		/// <summary>
		/// Handler exceptions are not caught here, so they pass back out of this callback to the
		/// COM caller.
		/// </summary>
		public void OnStateChanged(enActionState enValue)
		{
			if (m_OnStateChangedDelegate != null)
			{
				m_OnStateChangedDelegate(enValue);
			}
		}

		public void OnStartableChanged(bool bValue)
		{
			if (m_OnStartableChangedDelegate != null)
			{
				m_OnStartableChangedDelegate(bValue);
			}
		}

		public void OnCancellableChanged(bool bValue)
		{
			if (m_OnCancellableChangedDelegate != null)
			{
				m_OnCancellableChangedDelegate(bValue);
			}
		}

		public void OnAbortableChanged(bool bValue)
		{
			if (m_OnAbortableChangedDelegate != null)
			{
				m_OnAbortableChangedDelegate(bValue);
			}
		}

		public void OnTimeoutChanged(double dNewTimeOut)
		{
			if (m_OnTimeoutChangedDelegate != null)
			{
				m_OnTimeoutChangedDelegate(dNewTimeOut);
			}
		}

		/// <summary>
		/// lPercentage is passed on as received, with no range check here.
		/// </summary>
		public void OnProgressChanged(int lPercentage)
		{
			if (m_OnProgressChangedDelegate != null)
			{
				m_OnProgressChangedDelegate(lPercentage);
			}
		}

		public void OnFinished()
		{
			if (m_OnFinishedDelegate != null)
			{
				m_OnFinishedDelegate();
			}
		}

		public void OnError(int Error)
		{
			if (m_OnErrorDelegate != null)
			{
				m_OnErrorDelegate(Error);
			}
		}

		public void OnCancelled()
		{
			if (m_OnCancelledDelegate != null)
			{
				m_OnCancelledDelegate();
			}
		}

		public void OnAborted()
		{
			if (m_OnAbortedDelegate != null)
			{
				m_OnAbortedDelegate();
			}
		}

		public void OnSynchronizedChanged(bool bValue)
		{
			if (m_OnSynchronizedChangedDelegate != null)
			{
				m_OnSynchronizedChangedDelegate(bValue);
			}
		}

		/// <summary>
		/// All delegates start null and the cookie starts at 0; the constructor is internal, so
		/// only code in this assembly can create a helper.
		/// </summary>
		internal IActionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnStateChangedDelegate = null;
			m_OnStartableChangedDelegate = null;
			m_OnCancellableChangedDelegate = null;
			m_OnAbortableChangedDelegate = null;
			m_OnTimeoutChangedDelegate = null;
			m_OnProgressChangedDelegate = null;
			m_OnFinishedDelegate = null;
			m_OnErrorDelegate = null;
			m_OnCancelledDelegate = null;
			m_OnAbortedDelegate = null;
			m_OnSynchronizedChangedDelegate = null;
		}
	}
}
