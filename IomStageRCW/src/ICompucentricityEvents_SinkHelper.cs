/*
 * Receives ActivationChanged from the COM source and forwards it to the single handler the event
 * provider placed in it. The provider also stores the Advise cookie here for Unadvise.
 */
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ICompucentricityEvents_SinkHelper : ICompucentricityEvents
    {
        public void ActivationChanged(bool isActivated)
        {
            // Without a delegate the call is ignored.
            if (m_ActivationChangedDelegate != null)
            {
                m_ActivationChangedDelegate(isActivated);
            }
        }

        internal ICompucentricityEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ActivationChangedDelegate = null;
        }
        public int m_dwCookie;

        public ICompucentricityEvents_ActivationChangedEventHandler m_ActivationChangedDelegate;
    }
}
