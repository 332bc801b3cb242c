/*
 * Passes the AvailableRestrictionsChanged event from a COM source to the one delegate it holds.
 * INavigationRestrictionsEvents_EventProvider creates one per handler and stores the Advise cookie
 * in m_dwCookie.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class INavigationRestrictionsEvents_SinkHelper : INavigationRestrictionsEvents
    {
        internal INavigationRestrictionsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_AvailableRestrictionsChangedDelegate = null;
        }

        public int m_dwCookie;
        public INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler m_AvailableRestrictionsChangedDelegate;

        /// <summary>
        /// The array is passed on as received; with no delegate set, the call is dropped.
        /// </summary>
        public void AvailableRestrictionsChanged(string[] Value)
        {
            if (m_AvailableRestrictionsChangedDelegate != null)
                m_AvailableRestrictionsChangedDelegate(Value);
        }
    }
}
