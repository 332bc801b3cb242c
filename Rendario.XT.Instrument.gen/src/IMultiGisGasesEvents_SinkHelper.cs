/*
 * Receives the MultiGisGases events from a COM source and passes each one to its .NET delegate
 * when that delegate is set. The cookie and delegate fields are public, so the code that advises a
 * helper can store the cookie and the handler after constructing it.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// marks the type hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMultiGisGasesEvents_SinkHelper : IMultiGisGasesEvents
    {
        internal IMultiGisGasesEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
            m_OnGasApplicationChangedDelegate = null;
            m_OnInjectAllowedChangedDelegate = null;
            m_OnPurgeAllowedChangedDelegate = null;
        }

        public IMultiGisGasesEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public IMultiGisGasesEvents_OnGasApplicationChangedEventHandler m_OnGasApplicationChangedDelegate;
        public IMultiGisGasesEvents_OnInjectAllowedChangedEventHandler m_OnInjectAllowedChangedDelegate;
        public IMultiGisGasesEvents_OnPurgeAllowedChangedEventHandler m_OnPurgeAllowedChangedDelegate;
        /// <summary>
        /// The cookie from Advise for this helper; 0 until the advising code stores it.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each event method does nothing while its delegate is null, so a helper carrying a single
        /// handler ignores the other three events.
        /// </summary>
        public void OnStateChanged(MultiGisGasesState State)
        {
            if (m_OnStateChangedDelegate != null)
                m_OnStateChangedDelegate(State);
        }

        public void OnGasApplicationChanged(string Application)
        {
            if (m_OnGasApplicationChangedDelegate != null)
                m_OnGasApplicationChangedDelegate(Application);
        }

        public void OnInjectAllowedChanged(bool value)
        {
            if (m_OnInjectAllowedChangedDelegate != null)
                m_OnInjectAllowedChangedDelegate(value);
        }

        public void OnPurgeAllowedChanged(bool value)
        {
            if (m_OnPurgeAllowedChangedDelegate != null)
                m_OnPurgeAllowedChangedDelegate(value);
        }
    }
}
