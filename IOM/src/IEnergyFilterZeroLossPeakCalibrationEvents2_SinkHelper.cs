/*
 * Forwards the ValueChanged callback to the delegate in m_ValueChangedDelegate, passing the double
 * unchanged and ignoring the call when the delegate is null.
 */
#pragma warning disable 1591

namespace IOM
{
    using System.Runtime.InteropServices;

    //------------------------------------------------------------------------------
    // SinkHelper
    //------------------------------------------------------------------------------
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper : IEnergyFilterZeroLossPeakCalibrationEvents2
    {

        public IEnergyFilterZeroLossPeakCalibrationEvents2_ValueChangedEventHandler m_ValueChangedDelegate;
        /// <summary>
        /// The event provider sets this after Advise and reads it when it unadvises this sink; it
        /// is zero before that.
        /// </summary>
        public int m_dwCookie;


        public void ValueChanged(double energyShift)
        {
            if ((m_ValueChangedDelegate != null))
            {
                m_ValueChangedDelegate(energyShift);
            }
        }

        internal IEnergyFilterZeroLossPeakCalibrationEvents2_SinkHelper()
        {
            m_dwCookie = 0;
            m_ValueChangedDelegate = null;
        }
    }

}
