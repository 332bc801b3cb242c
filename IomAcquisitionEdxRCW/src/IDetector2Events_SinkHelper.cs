/*
 * Receives the detector's COM callbacks and passes each one to the .NET handler stored for it,
 * ignoring callbacks whose handler field is null. The event provider creates one instance per
 * subscription, sets the one handler field for that event plus the cookie, and later finds the
 * sink by handler and unadvises it by the cookie.
 */
using System.Runtime.InteropServices;
using IomAcquisitionCoreRCW;

namespace IomAcquisitionEdxRCW
{
    /// <summary>
    /// No class interface is generated, so COM reaches this sink only through the event interface
    /// it implements. The type is also marked hidden in type libraries.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDetector2Events_SinkHelper : IDetector2Events
    {
        public IDetector2Events_IsAvailableChangedEventHandler m_IsAvailableChangedDelegate;
        public IDetector2Events_IsEnabledChangedEventHandler m_IsEnabledChangedDelegate;
        public IDetector2Events_InsertionStateChangedEventHandler m_InsertionStateChangedDelegate;
        /// <summary>
        /// Holds the cookie from Advise, which the provider passes to Unadvise. It stays 0 until
        /// the provider stores the real value.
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

        internal IDetector2Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_IsAvailableChangedDelegate = null;
            m_IsEnabledChangedDelegate = null;
            m_InsertionStateChangedDelegate = null;
        }
    }
}
