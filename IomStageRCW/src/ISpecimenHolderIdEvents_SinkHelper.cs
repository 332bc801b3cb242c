/*
 * Sink object advised on the holder id connection point; HolderIdAvailabilityChanged calls are
 * forwarded to the stored handler, if any.
 */
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpecimenHolderIdEvents_SinkHelper : ISpecimenHolderIdEvents
    {
        public void HolderIdAvailabilityChanged(bool isIdAvailable)
        {
            if (m_HolderIdAvailabilityChangedDelegate != null)
            {
                m_HolderIdAvailabilityChangedDelegate(isIdAvailable);
            }
        }

        internal ISpecimenHolderIdEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_HolderIdAvailabilityChangedDelegate = null;
        }
        /// <summary>
        /// Advise cookie set by the event provider and later passed to Unadvise; it stays 0 until
        /// set.
        /// </summary>
        public int m_dwCookie;
        
        public ISpecimenHolderIdEvents_HolderIdAvailabilityChangedEventHandler m_HolderIdAvailabilityChangedDelegate;
    }
}
