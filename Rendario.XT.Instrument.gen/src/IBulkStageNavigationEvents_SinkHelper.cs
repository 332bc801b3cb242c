/*
 * Receives IBulkStageNavigationEvents callbacks and forwards each to its stored delegate, doing
 * nothing when that slot is null; the event provider fills one slot per instance and stores the
 * Advise cookie in m_dwCookie for Unadvise.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented event interface to COM, and FHidden
    /// hides the class in the type library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IBulkStageNavigationEvents_SinkHelper : IBulkStageNavigationEvents {
        
        public IBulkStageNavigationEvents_LinkingStateChangedEventHandler m_LinkingStateChangedDelegate;
        
        public IBulkStageNavigationEvents_LinkingAllowedEventHandler m_LinkingAllowedDelegate;
        
        public int m_dwCookie;
        
        public void LinkingStateChanged() {
            if ((this.m_LinkingStateChangedDelegate != null)) {
                this.m_LinkingStateChangedDelegate();
                return;
            }
        }
        
        public void LinkingAllowed() {
            if ((this.m_LinkingAllowedDelegate != null)) {
                this.m_LinkingAllowedDelegate();
                return;
            }
        }
        
        internal IBulkStageNavigationEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_LinkingStateChangedDelegate = null;
            this.m_LinkingAllowedDelegate = null;
        }
    }
}
