/*
 * Passes the source's OnChanged callback, with both integer arguments, to the delegate set by the
 * provider; when that delegate is null the call does nothing.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
	[ClassInterface(ClassInterfaceType.None)]
	[TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IDetectorTypeCollectionEvents_SinkHelper : IDetectorTypeCollectionEvents
	{
		public IDetectorTypeCollectionEvents_OnChangedEventHandler m_OnChangedDelegate;

		public int m_dwCookie;

		public void OnChanged(int nEventID, int nData)
		{
			if (m_OnChangedDelegate != null)
			{
				m_OnChangedDelegate(nEventID, nData);
			}
		}

		internal IDetectorTypeCollectionEvents_SinkHelper()
		{
			m_dwCookie = 0;
			m_OnChangedDelegate = null;
		}
	}
}
