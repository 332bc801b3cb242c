/*
 * Implements INavigationEvents for one advise on the COM source: the provider fills one of the two
 * delegate slots and the cookie, and each callback is forwarded only when its own slot is set, so
 * a sink created for jogging changes ignores position changes and the reverse.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class INavigationEvents_SinkHelper : Rendario.XT.Instrument.gen.INavigationEvents {
        
        public INavigationEvents_CurrentPositionChangedEventHandler m_CurrentPositionChangedDelegate;
        
        public INavigationEvents_JoggingStateChangedEventHandler m_JoggingStateChangedDelegate;

        /// <summary>
        /// Holds 0 until the provider stores the cookie returned by Advise; it is the key Unadvise
        /// uses.
        /// </summary>
        public int m_dwCookie;
        
        public void CurrentPositionChanged(Rendario.XT.Instrument.gen.NavigationViewType viewType, Rendario.XT.Instrument.gen.CoordinateSystemType coordSystem) {
            if ((this.m_CurrentPositionChangedDelegate != null)) {
                this.m_CurrentPositionChangedDelegate(viewType, coordSystem);
            }
        }
        
        public void JoggingStateChanged(Rendario.XT.Instrument.gen.JoggingState state) {
            if ((this.m_JoggingStateChangedDelegate != null)) {
                this.m_JoggingStateChangedDelegate(state);
            }
        }
        
        internal INavigationEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_CurrentPositionChangedDelegate = null;
            this.m_JoggingStateChangedDelegate = null;
        }
    }
}
