/*
 * Forwards the four SuperX detector callbacks (availability, enabled state, insertion state and
 * connection) to stored .NET handlers, and skips any callback whose handler field is null. The
 * handler fields and the cookie are public, so the subscribing code can fill one in, later find
 * the sink by that handler and unadvise it by the cookie.
 */
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionEdxRCW
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISuperXDetectorEvents_SinkHelper : ISuperXDetectorEvents
    {
        public ISuperXDetectorEvents_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;
        public ISuperXDetectorEvents_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;
        public ISuperXDetectorEvents_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;
        public ISuperXDetectorEvents_ConnectedChangedEventHandler m_ConnectedChangedDelegate;
        /// <summary>
        /// Holds the connection-point cookie used to unadvise this sink. It is 0 until a real value
        /// is assigned.
        /// </summary>
        public int m_dwCookie;

        public void IsAvailableChanged(bool available)
        {
            if (m_IsAvailableChangedDelegate != null)
            {
                m_IsAvailableChangedDelegate(available);
            }
        }

        public void IsEnabledChanged(bool enabled)
        {
            if (m_IsEnabledChangedDelegate != null)
            {
                m_IsEnabledChangedDelegate(enabled);
            }
        }

        public void InsertionStateChanged(DetectorInsertionState state)
        {
            if (m_InsertionStateChangedDelegate != null)
            {
                m_InsertionStateChangedDelegate(state);
            }
        }

        public void ConnectedChanged(bool connected)
        {
            if (m_ConnectedChangedDelegate != null)
            {
                m_ConnectedChangedDelegate(connected);
            }
        }

        /// <summary>
        /// Starts with a zero cookie and every handler null, so any callback that arrives before a
        /// handler is assigned is dropped.
        /// </summary>
        internal ISuperXDetectorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_IsAvailableChangedDelegate = null;
            m_IsEnabledChangedDelegate = null;
            m_InsertionStateChangedDelegate = null;
            m_ConnectedChangedDelegate = null;
        }
    }
}
