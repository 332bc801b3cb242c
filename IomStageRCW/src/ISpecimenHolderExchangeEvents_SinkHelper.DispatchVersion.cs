/*
 * Implements the exchange event interface for a connection point. StateChanged is passed on
 * unchanged to the stored handler when one is set, and the event provider records the Advise
 * cookie in m_dwCookie for Unadvise.
 */
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpecimenHolderExchangeEvents_SinkHelper : ISpecimenHolderExchangeEvents
    {
        public void StateChanged([In] enExchangeState newState, [In] bool isPartial)
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate(newState, isPartial);
            }
        }

        public ISpecimenHolderExchangeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
        public int m_dwCookie;
        
        public ISpecimenHolderExchangeEvents_StateChangedEventHandler m_StateChangedDelegate;
    }
}
