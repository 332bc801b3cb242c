/*
 * Receives the three high tension energy shift callbacks from the COM source and forwards each to
 * its own delegate field. A callback is ignored while its field is null. A sink made by the event
 * provider has just one field set, so it passes on only one of the three callbacks.
 */
namespace IOM {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// FHidden hides the type from type library browsers, and ClassInterfaceType.None shows COM
    /// only the event interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IHighTensionEvents_SinkHelper : IHighTensionEvents {
        public IHighTensionEvents_HighTensionEnergyShiftChangedEventHandler m_HighTensionEnergyShiftChangedDelegate;
        public IHighTensionEvents_HighTensionEnergyShiftIsAvailableChangedEventHandler m_HighTensionEnergyShiftIsAvailableChangedDelegate;
        public IHighTensionEvents_HighTensionEnergyShiftSettledEventHandler m_HighTensionEnergyShiftSettledDelegate;
        /// <summary>
        /// Advise cookie the provider uses to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        public void HighTensionEnergyShiftChanged(double HighTensionEnergyShift) {
            if (m_HighTensionEnergyShiftChangedDelegate != null)
                m_HighTensionEnergyShiftChangedDelegate(HighTensionEnergyShift);
        }

        public void HighTensionEnergyShiftIsAvailableChanged(bool available) {
            if (m_HighTensionEnergyShiftIsAvailableChangedDelegate != null)
                m_HighTensionEnergyShiftIsAvailableChangedDelegate(available);
        }

        public void HighTensionEnergyShiftSettled(double HighTensionEnergyShift) {
            if (m_HighTensionEnergyShiftSettledDelegate != null)
                m_HighTensionEnergyShiftSettledDelegate(HighTensionEnergyShift);
        }

        /// <summary>
        /// Every field starts empty, and the provider fills the cookie and one delegate after
        /// Advise returns.
        /// </summary>
        internal IHighTensionEvents_SinkHelper() {
            m_dwCookie = 0;
            m_HighTensionEnergyShiftChangedDelegate = null;
            m_HighTensionEnergyShiftIsAvailableChangedDelegate = null;
            m_HighTensionEnergyShiftSettledDelegate = null;
        }
    }
}
