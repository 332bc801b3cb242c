/*
 * Receives the nine ISessionEvents callbacks from a COM source and passes each one on to its
 * matching delegate field. A callback whose field is null is ignored. Arguments are forwarded
 * unchanged, with no checks. The public fields let the code that creates the helper store handlers
 * and the Advise cookie directly.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// COM-visible sink: ClassInterfaceType.None exposes only the ISessionEvents methods, and
    /// FHidden hides the type from type-library browsing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISessionEvents_SinkHelper : ISessionEvents
    {
        /// <summary>
        /// One delegate per callback; any of them may be null, and each sink method checks its own
        /// field before calling it.
        /// </summary>
        public ISessionEvents_OnUserLoggedInEventHandler m_OnUserLoggedInDelegate;
        public ISessionEvents_OnUserLoggedOutEventHandler m_OnUserLoggedOutDelegate;
        public ISessionEvents_OnUserLevelChangedEventHandler m_OnUserLevelChangedDelegate;
        public ISessionEvents_OnSessionStartedEventHandler m_OnSessionStartedDelegate;
        public ISessionEvents_OnSessionStoppedEventHandler m_OnSessionStoppedDelegate;
        public ISessionEvents_OnUserJoinedEventHandler m_OnUserJoinedDelegate;
        public ISessionEvents_OnUserDisjoinedEventHandler m_OnUserDisjoinedDelegate;
        public ISessionEvents_OnInstrumentLockedEventHandler m_OnInstrumentLockedDelegate;
        public ISessionEvents_OnInstrumentUnlockedEventHandler m_OnInstrumentUnlockedDelegate;
        /// <summary>
        /// Public, so it can be passed as the out argument of IConnectionPoint.Advise and later
        /// handed back to Unadvise.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create helpers.
        /// </summary>
        internal ISessionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnUserLoggedInDelegate = null;
            this.m_OnUserLoggedOutDelegate = null;
            this.m_OnUserLevelChangedDelegate = null;
            this.m_OnSessionStartedDelegate = null;
            this.m_OnSessionStoppedDelegate = null;
            this.m_OnUserJoinedDelegate = null;
            this.m_OnUserDisjoinedDelegate = null;
            this.m_OnInstrumentLockedDelegate = null;
            this.m_OnInstrumentUnlockedDelegate = null;
        }

        /// <summary>
        /// UserId and Name are passed through as received, null included, in the same order.
        /// </summary>
        public void OnUserLoggedIn(string UserId, string Name)
        {
            if (this.m_OnUserLoggedInDelegate != null)
            {
                this.m_OnUserLoggedInDelegate(UserId, Name);
            }
        }

        public void OnUserLoggedOut()
        {
            if (this.m_OnUserLoggedOutDelegate != null)
            {
                this.m_OnUserLoggedOutDelegate();
            }
        }

        public void OnUserLevelChanged(string NewUserLevel)
        {
            if (this.m_OnUserLevelChangedDelegate != null)
            {
                this.m_OnUserLevelChangedDelegate(NewUserLevel);
            }
        }

        public void OnSessionStarted(string UserId)
        {
            if (this.m_OnSessionStartedDelegate != null)
            {
                this.m_OnSessionStartedDelegate(UserId);
            }
        }

        public void OnSessionStopped(string UserId)
        {
            if (this.m_OnSessionStoppedDelegate != null)
            {
                this.m_OnSessionStoppedDelegate(UserId);
            }
        }

        public void OnUserJoined()
        {
            if (this.m_OnUserJoinedDelegate != null)
            {
                this.m_OnUserJoinedDelegate();
            }
        }

        public void OnUserDisjoined()
        {
            if (this.m_OnUserDisjoinedDelegate != null)
            {
                this.m_OnUserDisjoinedDelegate();
            }
        }

        /// <summary>
        /// byMyself and lockingUserId go to the delegate together and unchanged; no consistency
        /// between them is checked here.
        /// </summary>
        public void OnInstrumentLocked(bool byMyself, string lockingUserId)
        {
            if (this.m_OnInstrumentLockedDelegate != null)
            {
                this.m_OnInstrumentLockedDelegate(byMyself, lockingUserId);
            }
        }

        public void OnInstrumentUnlocked()
        {
            if (this.m_OnInstrumentUnlockedDelegate != null)
            {
                this.m_OnInstrumentUnlockedDelegate();
            }
        }
    }
}
