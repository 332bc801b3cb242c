/*
 * Acts as the COM sink for one advise of client-changed events. It passes the client on to its
 * stored delegate and does nothing while that delegate is null.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ILoadlockAccessEvents_SinkHelper : ILoadlockAccessEvents
    {
        /// <summary>
        /// The cookie that Advise returned for this helper, which is used later when it is
        /// unadvised.
        /// </summary>
        public int m_dwCookie;
        public ILoadlockAccessEvents_OnClientChangedEventHandler m_OnClientChangedDelegate;

        public void OnClientChanged(LoadlockAccessClient Client)
        {
            if (this.m_OnClientChangedDelegate != null)
            {
                this.m_OnClientChangedDelegate(Client);
            }
        }

        internal ILoadlockAccessEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnClientChangedDelegate = null;
        }
    }
}
