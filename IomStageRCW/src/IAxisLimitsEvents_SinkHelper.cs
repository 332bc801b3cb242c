/*
 * Receives PositionLimitsChanged calls from the COM connection point and forwards them to the one
 * managed handler stored in it. The event provider creates it, sets both public fields and passes
 * it to Advise.
 */
using System;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAxisLimitsEvents_SinkHelper : IAxisLimitsEvents
    {
        public void PositionLimitsChanged(enStageAxis axis, Range newLimits)
        {
            // A sink whose delegate is still null ignores the call.
            if (m_PositionLimitsChangedDelegate != null)
            {
                m_PositionLimitsChangedDelegate(axis, newLimits);
            }
        }

        internal IAxisLimitsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_PositionLimitsChangedDelegate = null;
        }
        /// <summary>
        /// Cookie returned by Advise and passed to Unadvise for this sink; it is zero until set.
        /// </summary>
        public int m_dwCookie;

        public IAxisLimitsEvents_PositionLimitsChangedEventHandler m_PositionLimitsChangedDelegate;
    }
}
