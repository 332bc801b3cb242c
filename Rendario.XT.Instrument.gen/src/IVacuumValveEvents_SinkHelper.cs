/*
 * Implements the three-method valve event interface as one sink, where each callback passes its
 * argument to the matching delegate field and skips the call when that field is null. The event
 * provider sets one field per sink, so on those sinks two of the three callbacks do nothing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;



    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IVacuumValveEvents_SinkHelper : IVacuumValveEvents
    {
        public int m_dwCookie;
        public IVacuumValveEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IVacuumValveEvents_OnFreezedStateChangedEventHandler m_OnFreezedStateChangedDelegate;
        public IVacuumValveEvents_OnColorChangedEventHandler m_OnColorChangedDelegate;

        public void OnStateChanged(VacuumValveState newState)
        {
            if ((m_OnStateChangedDelegate != null)) {
                m_OnStateChangedDelegate(newState);
            }
        }

        public void OnFreezedStateChanged(bool isFreezed)
        {
            if ((m_OnFreezedStateChangedDelegate != null)) {
                m_OnFreezedStateChangedDelegate(isFreezed);
            }
        }

        public void OnColorChanged(VacuumDeviceColor color)
        {
            if ((m_OnColorChangedDelegate != null)) {
                m_OnColorChangedDelegate(color);
            }
        }

        /// <summary>
        /// Only code in this assembly, such as the event provider, can create sinks; each field
        /// starts at 0 or null.
        /// </summary>
        internal IVacuumValveEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnFreezedStateChangedDelegate = null;
            m_OnColorChangedDelegate = null;
        }
    }
}
