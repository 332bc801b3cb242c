/*
 * Receives OnError and OnStateChanged callbacks of IPatternBitmapEvents and forwards the Int32
 * error or enPatternState value to the matching delegate, ignoring a callback whose delegate is
 * null. The event provider fills one slot per sink and stores the Advise cookie in m_dwCookie; the
 * internal constructor starts everything empty.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IPatternBitmapEvents_SinkHelper : IPatternBitmapEvents {
        
        public IPatternBitmapEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public IPatternBitmapEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        
        public int m_dwCookie;
        
        public void OnError(System.Int32 error) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(error);
                return;
            }
        }
        
        public void OnStateChanged(enPatternState state) {
            if ((this.m_OnStateChangedDelegate != null)) {
                this.m_OnStateChangedDelegate(state);
                return;
            }
        }
        
        internal IPatternBitmapEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangedDelegate = null;
        }
    }
}
