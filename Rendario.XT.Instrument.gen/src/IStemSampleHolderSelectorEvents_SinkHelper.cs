/*
 * Receives the argument-free holder-changed callback from a COM source and forwards it to
 * m_OnHolderChangedDelegate when one is set. m_dwCookie holds the Advise cookie used to unadvise
 * this sink.
 */
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IStemSampleHolderSelectorEvents_SinkHelper : IStemSampleHolderSelectorEvents
    {
        public IStemSampleHolderSelectorEvents_OnHolderChangedEventHandler m_OnHolderChangedDelegate;
        public int m_dwCookie;

        internal IStemSampleHolderSelectorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnHolderChangedDelegate = null;
        }

        #region IStemSampleHolderSelectorEvents Members

        public void OnHolderChanged()
        {
            if (m_OnHolderChangedDelegate != null)
            {
                m_OnHolderChangedDelegate();
            }
        }
        #endregion
    }
}
