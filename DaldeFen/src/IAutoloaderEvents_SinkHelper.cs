/*
 * Receives autoloader event callbacks as an implementation of IAutoloaderEvents and forwards each
 * one to a delegate held in a public field, so managed handlers can be attached to a COM event
 * interface. Each callback checks only its own delegate field and does nothing when that field is
 * null. m_dwCookie holds the registration cookie that the owning code writes after subscribing the
 * helper and reads again to unsubscribe it. Every delegate starts null and the cookie starts at 0,
 * so a new instance forwards nothing until its owner assigns a field.
 */
namespace DaldeFen
{
    using System; 
    using System.Runtime.InteropServices; 
    using RenleFen; 

    /// <summary>
    /// ClassInterfaceType.None keeps COM interop from generating a class interface, so only the
    /// implemented IAutoloaderEvents is exposed to COM; FHidden marks the type as hidden in type
    /// library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    sealed public class IAutoloaderEvents_SinkHelper: IAutoloaderEvents
    {
        /// <summary>
        /// Each delegate field receives the arguments of the callback with the matching name; the
        /// fields are public so the code that creates the helper can assign them directly, and
        /// nothing stops more than one from being set on the same instance.
        /// </summary>
        public IAutoloaderEvents_OnDockCassetteStateChangedEventHandler m_OnDockCassetteStateChangedDelegate; 
        public IAutoloaderEvents_OnUndockCassetteStateChangedEventHandler m_OnUndockCassetteStateChangedDelegate; 
        public IAutoloaderEvents_OnCassetteInDockerChangedEventHandler m_OnCassetteInDockerChangedDelegate; 
        public IAutoloaderEvents_OnProgressDetailsChangedEventHandler m_OnProgressDetailsChangedDelegate; 
        public IAutoloaderEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate; 
        public IAutoloaderEvents_OnAutoloaderStateChangedEventHandler m_OnAutoloaderStateChangedDelegate; 
        public IAutoloaderEvents_OnPressureChangedEventHandler m_OnPressureChangedDelegate; 
        public IAutoloaderEvents_LeaveCartridgeOnStageChangedEventHandler m_LeaveCartridgeOnStageChangedDelegate; 
        public IAutoloaderEvents_VacuumTurboChangedEventHandler m_VacuumTurboChangedDelegate; 
        /// <summary>
        /// Cookie from the registration of this helper with an event source; it stays 0 until the
        /// owner writes the value it got back.
        /// </summary>
        public int m_dwCookie; 

        public void OnDockCassetteStateChanged(enAutoloaderFeatureStatus Status, bool Owner)
        {
            // A null delegate means no handler for this event, so the call returns with no effect;
            // every callback below uses the same check before invoking.
            if (m_OnDockCassetteStateChangedDelegate != null)
            {
                m_OnDockCassetteStateChangedDelegate(Status, Owner);
            }
        }

        public void OnUndockCassetteStateChanged(enAutoloaderFeatureStatus Status, bool Owner)
        {
            if (m_OnUndockCassetteStateChangedDelegate != null)
            {
                m_OnUndockCassetteStateChangedDelegate(Status, Owner);
            }
        }

        public void OnCassetteInDockerChanged(bool CassetteInDocker)
        {
            if (m_OnCassetteInDockerChangedDelegate != null)
            {
                m_OnCassetteInDockerChangedDelegate(CassetteInDocker);
            }
        }

        public void OnProgressDetailsChanged(enStatusDetails Status)
        {
            if (m_OnProgressDetailsChangedDelegate != null)
            {
                m_OnProgressDetailsChangedDelegate(Status);
            }
        }

        public void OnProgressChanged(enStatusDetails Status)
        {
            if (m_OnProgressChangedDelegate != null)
            {
                m_OnProgressChangedDelegate(Status);
            }
        }

        public void OnAutoloaderStateChanged(enAutoloaderState Status)
        {
            if (m_OnAutoloaderStateChangedDelegate != null)
            {
                m_OnAutoloaderStateChangedDelegate(Status);
            }
        }

        public void OnPressureChanged(RenleFen.PressureMeasurementResult Result)
        {
            if (m_OnPressureChangedDelegate != null)
            {
                m_OnPressureChangedDelegate(Result);
            }
        }

        public void LeaveCartridgeOnStageChanged(bool CassetteOnStage)
        {
            if (m_LeaveCartridgeOnStageChangedDelegate != null)
            {
                m_LeaveCartridgeOnStageChangedDelegate(CassetteOnStage);
            }
        }

        public void VacuumTurboChanged(bool VacuumTurboEnabled)
        {
            if (m_VacuumTurboChangedDelegate != null)
            {
                m_VacuumTurboChangedDelegate(VacuumTurboEnabled);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers; all nine delegates and the
        /// cookie start cleared, and nothing is forwarded until a field is assigned.
        /// </summary>
        internal IAutoloaderEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnDockCassetteStateChangedDelegate = null;
            m_OnUndockCassetteStateChangedDelegate = null;
            m_OnCassetteInDockerChangedDelegate = null;
            m_OnProgressDetailsChangedDelegate = null;
            m_OnProgressChangedDelegate = null;
            m_OnAutoloaderStateChangedDelegate = null;
            m_OnPressureChangedDelegate = null;
            m_LeaveCartridgeOnStageChangedDelegate = null;
            m_VacuumTurboChangedDelegate = null;
        }
    }
}
