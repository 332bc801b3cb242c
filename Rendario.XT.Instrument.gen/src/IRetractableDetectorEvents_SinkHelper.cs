/*
 * Receives callbacks of the retractable-detector event interface from a COM source and forwards
 * each one to its .NET delegate when that delegate is set. The event provider creates one instance
 * per subscription, sets exactly one of the four delegates and stores the Advise cookie in
 * m_dwCookie, so on any given instance the other three callbacks do nothing.
 */
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// FHidden hides the class in type library browsers, and ClassInterfaceType.None makes COM see
    /// only the implemented event interface, with no generated class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IRetractableDetectorEvents_SinkHelper : IRetractableDetectorEvents
    {
        public IRetractableDetectorEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler m_OnInsertAllowedChangedDelegate;
        public IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler m_OnRetractAllowedChangedDelegate;
        public IRetractableDetectorEvents_OnConnectedChangedEventHandler m_OnConnectedChangedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise, which the provider passes to Unadvise to end
        /// this sink's subscription.
        /// </summary>
        public int m_dwCookie;

        internal IRetractableDetectorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnInsertAllowedChangedDelegate = null;
            m_OnRetractAllowedChangedDelegate = null;
            m_OnConnectedChangedDelegate = null;
        }

        #region IRetractableDetectorEvents Members

        public void OnStateChanged(RetractableDeviceState aState)
        {
            // The null check is what lets a sink built for another event ignore this callback.
            if (m_OnStateChangedDelegate != null)
            {
                m_OnStateChangedDelegate(aState);
            }
        }
        
        public void OnInsertAllowedChanged(bool aRetractAllowed)
        {
            if (m_OnInsertAllowedChangedDelegate != null)
            {
                m_OnInsertAllowedChangedDelegate(aRetractAllowed);
            }
        }
        
        public void OnRetractAllowedChanged(bool aRetractAllowed)
        {
            if (m_OnRetractAllowedChangedDelegate != null)
            {
                m_OnRetractAllowedChangedDelegate(aRetractAllowed);
            }
        }
        
        public void OnConnectedChanged(enDetectorType aType_Connected)
        {
            if (m_OnConnectedChangedDelegate != null)
            {
                m_OnConnectedChangedDelegate(aType_Connected);
            }
        }
        #endregion
    }
}
