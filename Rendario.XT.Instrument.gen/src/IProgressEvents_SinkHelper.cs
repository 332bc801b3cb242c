/*
 * Forwards both progress calls from the COM source to the delegates set by the provider. Each
 * helper normally has just one of them set, and a call for the other event returns immediately.
 */
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IProgressEvents_SinkHelper : Rendario.XT.Instrument.gen.IProgressEvents
    {
        public Rendario.XT.Instrument.gen.IProgressEvents_OnInProgressChangedEventHandler m_OnInProgressChangedDelegate;
        public Rendario.XT.Instrument.gen.IProgressEvents_OnProgressChangedEventHandler m_OnProgressChangedDelegate;
        /// <summary>
        /// Cookie from Advise, which the provider uses to Unadvise this helper.
        /// </summary>
        public int m_dwCookie;
        public void OnInProgressChanged(bool NewState)
        {
            if (m_OnInProgressChangedDelegate == null) return;
            m_OnInProgressChangedDelegate(NewState);
        }
        public void OnProgressChanged(int NewValue)
        {
            if (m_OnProgressChangedDelegate == null) return;
            m_OnProgressChangedDelegate(NewValue);
        }
        internal IProgressEvents_SinkHelper() 
        {
            m_dwCookie = 0; 
            m_OnInProgressChangedDelegate = null;
            m_OnProgressChangedDelegate = null;
        }
    }
}
