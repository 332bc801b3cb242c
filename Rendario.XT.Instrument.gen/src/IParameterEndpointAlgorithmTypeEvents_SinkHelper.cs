using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // Helper class to sink events from connectable event sources like ActiveX or COM components.<BR>
    // <I>WARNING: This code is generated.
    // Your changes may be lost if you regenerated the code.</I>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IParameterEndpointAlgorithmTypeEvents_SinkHelper : IParameterEndpointAlgorithmTypeEvents
    {
        /// <summary>
        /// This is null until the provider assigns it after Advise, and it stays null on sinks made
        /// for other events.
        /// </summary>
        public IParameterEndpointAlgorithmTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public int m_dwCookie;

        #region IParameterEndpointAlgorithmTypeEvents Members
        /// <summary>
        /// Called by the event source. The null check drops calls that arrive before the delegate
        /// is set.
        /// </summary>
        public void OnValueChanged(enEndpointDetectionAlgorithmType value)
        {
            if (m_OnValueChangedDelegate != null)
                m_OnValueChangedDelegate(value);
        }
        #endregion

        /// <summary>
        /// Internal, so only the provider in this assembly creates sinks. The cookie stays 0 until
        /// Advise returns one.
        /// </summary>
        internal IParameterEndpointAlgorithmTypeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = null;

        }

    }
}
