using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Helper class to sink events from connectable event sources like ActiveX or COM components.<BR>
    // <I>WARNING: This code is generated.
    // Your changes may be lost if you regenerated the code.</I>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class INocEvents_SinkHelper : INocEvents
    {
        /// <summary>
        /// A sink holds only the delegate for the event it was created for. The other delegate
        /// stays null, and calls to its method are ignored.
        /// </summary>
        public INocEvents_OnNocWorkingPositionChangedEventHandler m_OnNocWorkingPositionChangedDelegate;
        public INocEvents_OnNocButtonStateChangedEventHandler m_OnNocButtonStateChangedDelegate;
        public int m_dwCookie;

        #region INocEvents Members
        /// <summary>
        /// Called by the source. The null check covers calls made before the delegate is set and
        /// calls on sinks created for the other event.
        /// </summary>
        public void OnNocWorkingPositionChanged(bool value)
        {
            if (m_OnNocWorkingPositionChangedDelegate != null)
                m_OnNocWorkingPositionChangedDelegate(value);
        }

        public void OnNocButtonStateChanged(bool value)
        {
            if (m_OnNocButtonStateChangedDelegate != null)
                m_OnNocButtonStateChangedDelegate(value);
        }
        #endregion

        /// <summary>
        /// The cookie stays 0 until the provider stores the value returned by Advise.
        /// </summary>
        internal INocEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnNocWorkingPositionChangedDelegate = null;
            m_OnNocButtonStateChangedDelegate = null;

        }

    }
}
