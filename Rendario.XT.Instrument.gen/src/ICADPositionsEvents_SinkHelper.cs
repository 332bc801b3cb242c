/*
 * Implements the ICADPositionsEvents callback interface for one advise on the COM source and
 * forwards OnCollectionChanged to the handler the event provider stored in it, skipping the call
 * while that handler is null.
 */
namespace Rendario.XT.Instrument.gen {
    
    
    [global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class ICADPositionsEvents_SinkHelper : Rendario.XT.Instrument.gen.ICADPositionsEvents {
        
        public ICADPositionsEvents_OnCollectionChangedEventHandler m_OnCollectionChangedDelegate;

        /// <summary>
        /// Zero until the provider copies in the cookie from Advise.
        /// </summary>
        public int m_dwCookie;
        
        public void OnCollectionChanged(int hashCode) {
            if ((this.m_OnCollectionChangedDelegate != null)) {
                this.m_OnCollectionChangedDelegate(hashCode);
            }
        }
        
        internal ICADPositionsEvents_SinkHelper() {
            this.m_dwCookie = 0;
            this.m_OnCollectionChangedDelegate = null;
        }
    }
}
