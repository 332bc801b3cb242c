/*
 * Receives IDetector2Events callbacks from native code and forwards each one to the matching
 * stored delegate; it does nothing when that delegate is null.
 */
using System.Runtime.InteropServices;

namespace IomAcquisitionCoreRCW
{
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	[ClassInterface(ClassInterfaceType.None)]
	public sealed class IDetector2Events_SinkHelper : IDetector2Events
	{
		/// <summary>
		/// The event provider sets just one of these three delegates per helper, which is how its
		/// remove methods tell the events apart.
		/// </summary>
		public IDetector2Events_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;

		public IDetector2Events_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;

		public IDetector2Events_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;

		/// <summary>
		/// Cookie returned by Advise, needed later to Unadvise this helper.
		/// </summary>
		public int m_dwCookie;

		public void IsAvailableChanged(bool isAvailable)
		{
			if (m_IsAvailableChangedDelegate != null)
			{
				m_IsAvailableChangedDelegate(isAvailable);
			}
		}

		public void IsEnabledChanged(bool isEnabled)
		{
			if (m_IsEnabledChangedDelegate != null)
			{
				m_IsEnabledChangedDelegate(isEnabled);
			}
		}

		public void InsertionStateChanged(DetectorInsertionState state)
		{
			if (m_InsertionStateChangedDelegate != null)
			{
				m_InsertionStateChangedDelegate(state);
			}
		}

		internal IDetector2Events_SinkHelper()
		{
			m_dwCookie = 0;
			m_IsAvailableChangedDelegate = null;
			m_IsEnabledChangedDelegate = null;
			m_InsertionStateChangedDelegate = null;
		}
	}
}
