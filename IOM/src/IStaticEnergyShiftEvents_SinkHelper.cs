/*
 * Receives three static energy shift callbacks from a COM source: range changed, value changed and
 * value settled. Each callback forwards its argument to its own delegate field and is ignored
 * while that field is null. m_dwCookie holds the advise cookie needed to unadvise the sink.
 */
namespace IOM {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// FHidden hides the type from type library browsers, and ClassInterfaceType.None exposes only
    /// the event interface to COM.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IStaticEnergyShiftEvents_SinkHelper : IStaticEnergyShiftEvents {
        public IStaticEnergyShiftEvents_StaticEnergyShiftRangeChangedEventHandler m_StaticEnergyShiftRangeChangedDelegate;
        public IStaticEnergyShiftEvents_StaticEnergyShiftChangedEventHandler m_StaticEnergyShiftChangedDelegate;
        public IStaticEnergyShiftEvents_StaticEnergyShiftSettledEventHandler m_StaticEnergyShiftSettledDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The range arrives as a Rendario.Common.gen.RangeFloat and is handed on unchanged.
        /// </summary>
        public void StaticEnergyShiftRangeChanged(Rendario.Common.gen.RangeFloat StaticEnergyShiftRange) {
            if (m_StaticEnergyShiftRangeChangedDelegate != null)
                m_StaticEnergyShiftRangeChangedDelegate(StaticEnergyShiftRange);
        }

        public void StaticEnergyShiftChanged(double StaticEnergyShift) {
            if (m_StaticEnergyShiftChangedDelegate != null)
                m_StaticEnergyShiftChangedDelegate(StaticEnergyShift);
        }

        public void StaticEnergyShiftSettled(double StaticEnergyShift) {
            if (m_StaticEnergyShiftSettledDelegate != null)
                m_StaticEnergyShiftSettledDelegate(StaticEnergyShift);
        }

        /// <summary>
        /// All three delegates start null, so a sink whose fields are never set ignores every
        /// callback.
        /// </summary>
        internal IStaticEnergyShiftEvents_SinkHelper() {
            m_dwCookie = 0;
            m_StaticEnergyShiftRangeChangedDelegate = null;
            m_StaticEnergyShiftChangedDelegate = null;
            m_StaticEnergyShiftSettledDelegate = null;
        }
    }
}
