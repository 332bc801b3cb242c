/*
 * Receives the five column events from the COM source and forwards each one to its stored
 * delegate, doing nothing when that delegate is null. The constructor clears every delegate and
 * the cookie, so a helper forwards only the events whose delegate is set on it later.
 */
using System.Runtime.InteropServices;

namespace IomOpticsRCW
{
    /// <summary>
    /// Sink helper is a sink for events that fires event. The rcw object
    /// knows about sink helper and exposes them to the user as strongly typed events.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IColumn2Events_SinkHelper : IColumn2Events
    {
        public IColumn2Events_ColumnModeChangedEventHandler m_ColumnModeChangedDelegate;
        /// <summary>
        /// The column-mode object arrives from COM and is handed on as received.
        /// </summary>
        public void ColumnModeChanged(IomOpticsRCW.IColumnMode2 columnMode)
        {
            if (m_ColumnModeChangedDelegate != null)
                m_ColumnModeChangedDelegate(columnMode);
        }

        public IColumn2Events_ScanRotationChangedEventHandler m_ScanRotationChangedDelegate;
        public void ScanRotationChanged(double scanRotation)
        {
            if (m_ScanRotationChangedDelegate != null)
                m_ScanRotationChangedDelegate(scanRotation);
        }

        public IColumn2Events_ForcedBlankStateChangedEventHandler m_ForcedBlankStateChangedDelegate;
        /// <summary>
        /// Both arguments go through in the order the COM source supplies them.
        /// </summary>
        public void ForcedBlankStateChanged(IomOpticsRCW.enBeam beam, IomOpticsRCW.enForcedBlankState state)
        {
            if (m_ForcedBlankStateChangedDelegate != null)
                m_ForcedBlankStateChangedDelegate(beam, state);
        }

        public IColumn2Events_GunBlankerBlankingChangedEventHandler m_GunBlankerBlankingChangedDelegate;
        public void GunBlankerBlankingChanged(bool blanked)
        {
            if (m_GunBlankerBlankingChangedDelegate != null)
                m_GunBlankerBlankingChangedDelegate(blanked);
        }

        public IColumn2Events_ObjectiveModeAllowedChangedEventHandler m_ObjectiveModeAllowedChangedDelegate;
        public void ObjectiveModeAllowedChanged(bool allowed)
        {
            if (m_ObjectiveModeAllowedChangedDelegate != null)
                m_ObjectiveModeAllowedChangedDelegate(allowed);
        }

        /// <summary>
        /// Cookie from the Advise call that registered this helper; needed to unadvise it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Until a delegate is assigned, all five events are dropped silently.
        /// </summary>
        internal IColumn2Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_ColumnModeChangedDelegate = null;
            m_ScanRotationChangedDelegate = null;
            m_ForcedBlankStateChangedDelegate = null;
            m_GunBlankerBlankingChangedDelegate = null;
            m_ObjectiveModeAllowedChangedDelegate = null;
        }
    } // End of Sink Helper Class
}
