/*
 * Receives the drift tube setting callback from the COM source and passes the setting to the
 * handler the event provider stored, ignoring it while no handler is set.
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
    public sealed class IDriftTubeEvents_SinkHelper : IDriftTubeEvents {
        public IDriftTubeEvents_ActiveDriftTubeSettingChangedEventHandler m_ActiveDriftTubeSettingChangedDelegate;
        /// <summary>
        /// Cookie from Advise, kept so the provider can unadvise this sink.
        /// </summary>
        public int m_dwCookie;

        public void ActiveDriftTubeSettingChanged(EnergyFilterDriftTubeSetting2 setting) {
            if (m_ActiveDriftTubeSettingChangedDelegate != null)
                m_ActiveDriftTubeSettingChangedDelegate(setting);
        }

        internal IDriftTubeEvents_SinkHelper() {
            m_dwCookie = 0;
            m_ActiveDriftTubeSettingChangedDelegate = null;
        }
    }
}
