/*
 * Implements the IMementoEvents callback interface for one advise and forwards each
 * OnMementoChanged call with its new Memento to the handler the event provider stored in it, doing
 * nothing while that handler is null.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IMementoEvents_SinkHelper : Rendario.XT.Instrument.gen.IMementoEvents {
        
        public IMementoEvents_OnMementoChangedEventHandler m_OnMementoChangedDelegate;

        /// <summary>
        /// Zero until the provider records the cookie returned by Advise.
        /// </summary>
        public int m_dwCookie;
        
        public void OnMementoChanged(Rendario.XT.Instrument.gen.Memento newMemento) {
            if ((this.m_OnMementoChangedDelegate != null)) {
                this.m_OnMementoChangedDelegate(newMemento);
            }
        }
        
        internal IMementoEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnMementoChangedDelegate = null;
        }
    }
}
