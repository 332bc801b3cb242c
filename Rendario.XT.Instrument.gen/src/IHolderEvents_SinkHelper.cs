/*
 * Receives the three IHolderEvents callbacks, each carrying two integers, and passes them
 * unchanged to the matching delegate field when it is set; otherwise the callback returns without
 * doing anything. The attributes limit COM to the implemented interface and hide the type from
 * type-library browsers; m_dwCookie starts at 0 and nothing in this class changes it.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IHolderEvents_SinkHelper : IHolderEvents
	{
		public IHolderEvents_HolderStateChangedEventHandler m_HolderStateChangedDelegate;

		public IHolderEvents_SampleTypeChangedEventHandler m_SampleTypeChangedDelegate;

		public IHolderEvents_UserActionChangedEventHandler m_UserActionChangedDelegate;

		public int m_dwCookie;

		public void HolderStateChanged(int a, int b)
		{
			if (m_HolderStateChangedDelegate != null)
			{
				m_HolderStateChangedDelegate(a, b);
			}
		}

		public void SampleTypeChanged(int a, int b)
		{
			if (m_SampleTypeChangedDelegate != null)
			{
				m_SampleTypeChangedDelegate(a, b);
			}
		}

		public void UserActionChanged(int a, int b)
		{
			if (m_UserActionChangedDelegate != null)
			{
				m_UserActionChangedDelegate(a, b);
			}
		}

		internal IHolderEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_HolderStateChangedDelegate = null;
			m_SampleTypeChangedDelegate = null;
			m_UserActionChangedDelegate = null;
		}
	}
}
