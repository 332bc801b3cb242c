/*
 * Forwards the parameterless multi-hint-changed callback from the COM source to the single
 * delegate set by IMultiHintEvents_EventProvider, and does nothing when none is set. m_dwCookie
 * holds the cookie from Advise.
 */
namespace Rendario.XT.Common.gen
{
	using System.Runtime.InteropServices;

	[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
	public sealed class IMultiHintEvents_SinkHelper : IMultiHintEvents
	{
		public IMultiHintEvents_OnMultiHintChangedEventHandler m_OnMultiHintChangedDelegate;

		public int m_dwCookie;

		public void OnMultiHintChanged()
		{
			if (this.m_OnMultiHintChangedDelegate != null)
			{
				this.m_OnMultiHintChangedDelegate();
			}
		}

        internal IMultiHintEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnMultiHintChangedDelegate = null;
        }
	}
}
