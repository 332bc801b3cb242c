/*
 * Receives hint-changed callbacks from the COM source and forwards them to the one delegate that
 * IHintEvents_EventProvider sets after advising. m_dwCookie keeps the advise cookie for
 * unadvising.
 */
namespace Rendario.XT.Common.gen
{
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IHintEvents_SinkHelper : IHintEvents
    {
        public IHintEvents_OnHintChangedEventHandler m_OnHintChangedDelegate;

        public int m_dwCookie;

        public void OnHintChanged(string Name, int Dimension, [MarshalAs(UnmanagedType.Struct)] object Value)
        {
            // A sink without a delegate returns without doing anything.
            if (this.m_OnHintChangedDelegate != null)
            {
                this.m_OnHintChangedDelegate(Name, Dimension, Value);
                return;
            }
        }

        internal IHintEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnHintChangedDelegate = null;
        }

	}
}
