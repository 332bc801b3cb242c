/*
 * Receives the StateChanged callback from a COM source and passes the state to the handler in
 * m_StateChangedDelegate, doing nothing when no handler is set. m_dwCookie holds the connection
 * cookie so the sink can later be unadvised.
 */
#pragma warning disable 1591

namespace IOM
{
    using System.Runtime.InteropServices;

    //------------------------------------------------------------------------------
    // SinkHelper
    //------------------------------------------------------------------------------
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IEnergyFilterShutteringEvents_SinkHelper : IEnergyFilterShutteringEvents
    {

        public IEnergyFilterShutteringEvents_StateChangedEventHandler m_StateChangedDelegate;
        /// <summary>
        /// Stays zero until the provider stores the cookie from Advise.
        /// </summary>
        public int m_dwCookie;


        public void StateChanged(EnergyFilterShutterState state)
        {
            if ((m_StateChangedDelegate != null))
            {
                m_StateChangedDelegate(state);
            }
        }

        internal IEnergyFilterShutteringEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
    }

}
