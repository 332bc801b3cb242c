/*
 * Receives the prism energy shift callback from the COM source and passes the value to the stored
 * handler, ignoring it while no handler is set.
 */
namespace IOM {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Hidden from type library browsers, and COM sees only the event interface, not a generated
    /// class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IPrismEvents_SinkHelper : IPrismEvents {
        public IPrismEvents_PrismEnergyShiftChangedEventHandler m_PrismEnergyShiftChangedDelegate;
        /// <summary>
        /// Cookie from Advise, used to unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        public void PrismEnergyShiftChanged(double PrismEnergyShift) {
            if (m_PrismEnergyShiftChangedDelegate != null)
                m_PrismEnergyShiftChangedDelegate(PrismEnergyShift);
        }

        internal IPrismEvents_SinkHelper() {
            m_dwCookie = 0;
            m_PrismEnergyShiftChangedDelegate = null;
        }
    }
}
