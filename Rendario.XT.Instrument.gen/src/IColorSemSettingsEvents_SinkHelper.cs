/*
 * Receives the four parameterless IColorSemSettingsEvents callbacks and forwards each to the
 * handler stored in its matching public field, skipping the call when that field is null. It keeps
 * no other state: the delegates and m_dwCookie are set from outside the class, and the constructor
 * starts all of them empty.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Helper class to sink events from connectable event sources like ActiveX or COM components.<BR>
    // <I>WARNING: This code is generated.
    // Your changes may be lost if you regenerated the code.</I>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IColorSemSettingsEvents_SinkHelper : IColorSemSettingsEvents
    {
        public IColorSemSettingsEvents_ContextCreationEnabledChangedEventHandler m_ContextCreationEnabledChangedDelegate;
        public IColorSemSettingsEvents_ObjectBasedSegmentationEnabledChangedEventHandler m_ObjectBasedSegmentationEnabledChangedDelegate;
        public IColorSemSettingsEvents_GrossCountEngineBinningChangedEventHandler m_GrossCountEngineBinningChangedDelegate;
        public IColorSemSettingsEvents_RawEdsStreamPersistingEnabledChangedEventHandler m_RawEdsStreamPersistingEnabledChangedDelegate;
        /// <summary>
        /// Starts at 0 and is never read by this class; it only carries the connection cookie for
        /// the code that registers and unregisters the sink.
        /// </summary>
        public int m_dwCookie;

        #region IColorSemSettingsEvents Members
        public void ContextCreationEnabledChanged()
        {
            // Checking for null in each callback lets an instance hold a handler for just one of
            // the four events and ignore the others.
            if (m_ContextCreationEnabledChangedDelegate != null)
                m_ContextCreationEnabledChangedDelegate();
        }
        public void ObjectBasedSegmentationEnabledChanged()
        {
            if (m_ObjectBasedSegmentationEnabledChangedDelegate != null)
                m_ObjectBasedSegmentationEnabledChangedDelegate();
        }
        public void GrossCountEngineBinningChanged()
        {
            if (m_GrossCountEngineBinningChangedDelegate != null)
                m_GrossCountEngineBinningChangedDelegate();
        }
        public void RawEdsStreamPersistingEnabledChanged()
        {
            if (m_RawEdsStreamPersistingEnabledChangedDelegate != null)
                m_RawEdsStreamPersistingEnabledChangedDelegate();
        }
        #endregion

        /// <summary>
        /// Internal, so only code in this assembly can create these sinks.
        /// </summary>
        internal IColorSemSettingsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ContextCreationEnabledChangedDelegate = null;
            m_ObjectBasedSegmentationEnabledChangedDelegate = null;
            m_GrossCountEngineBinningChangedDelegate = null;
            m_RawEdsStreamPersistingEnabledChangedDelegate = null;

        }

    }
}
