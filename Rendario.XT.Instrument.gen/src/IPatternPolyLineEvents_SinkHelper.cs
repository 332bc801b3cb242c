/*
 * Receives IPatternPolyLineEvents callbacks from a COM source and forwards each one to its
 * delegate field, doing nothing when that delegate is null. m_dwCookie holds the Advise cookie
 * that is needed to Unadvise this helper later.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;



// Event interface Rendario.XT.Instrument.gen.IPatternPolyLineEvents
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IPatternPolyLineEvents_SinkHelper
        :  IPatternPolyLineEvents
    {
        public IPatternPolyLineEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IPatternPolyLineEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        public int m_dwCookie;



        #region IPatternPolyLineEvents Members

        public void OnError(int returnCode)
        {
            if(this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(returnCode);
                return;
            }
        }

        public void OnStateChanged(enPatternState state)
        {
            if(this.m_OnStateChangedDelegate != null)
            {
                this.m_OnStateChangedDelegate(state);
                return;
            }
        }

        /// <summary>
        /// Internal, so helpers are created only inside this assembly; both delegates start null
        /// and the cookie starts at 0 until whoever advises the helper fills them.
        /// </summary>
        internal IPatternPolyLineEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnErrorDelegate = null;
            m_OnStateChangedDelegate = null;
        }

        #endregion
    }
}
