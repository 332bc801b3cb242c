/*
 * Receives the three events from the source and passes each one to its delegate field when that
 * field is set. The provider gives each helper one delegate and the cookie from Advise.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Coupled event handler for events and coclass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IFibGunControlEvents_SinkHelper : IFibGunControlEvents {
        
        /// <summary>
        /// Set only on helpers created by add_OnStateChanged.
        /// </summary>
        public IFibGunControlEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        public IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler m_OnMaintainWindowStatusChangedDelegate;
        
        public IFibGunControlEvents_OnErrorChangedEventHandler m_OnErrorChangedDelegate;
        
        /// <summary>
        /// Cookie from Advise. The provider uses it to unadvise this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Sets the defaults explicitly; the provider fills in one delegate and the cookie
        /// afterwards.
        /// </summary>
        internal IFibGunControlEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnMaintainWindowStatusChangedDelegate = null;
            this.m_OnErrorChangedDelegate = null;
        }

        /// <summary>
        /// Passes State through unchanged; on a helper for another event, the null check makes this
        /// a no-op.
        /// </summary>
        public void OnStateChanged(int State) {
            if (this.m_OnStateChangedDelegate != null) {
                this.m_OnStateChangedDelegate(State);
            }
        }

        public void OnMaintainWindowStatusChanged() {
            if (this.m_OnMaintainWindowStatusChangedDelegate != null) {
                this.m_OnMaintainWindowStatusChangedDelegate();
            }
        }

        /// <summary>
        /// The Error value goes to the handler as received.
        /// </summary>
        public void OnErrorChanged(int Error) {
            if (this.m_OnErrorChangedDelegate != null) {
                this.m_OnErrorChangedDelegate(Error);
            }
        }
    }
}
