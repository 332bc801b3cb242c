/*
 * Receives one state-change callback and passes the new state to a single stored delegate, doing
 * nothing while that delegate is null; m_dwCookie is a public field that starts at 0 and is set
 * from outside.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;



    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IRetractableStem4StateEvents_SinkHelper : IRetractableStem4StateEvents
    {
        public int m_dwCookie;
        public IRetractableStem4StateEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        public void OnStateChanged(enRetractableStem4State currentState)
        {
            if ((m_OnStateChangedDelegate != null)) {
                m_OnStateChangedDelegate(currentState);
            }
        }

        internal IRetractableStem4StateEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnStateChangedDelegate = null;
        }
    }
}
