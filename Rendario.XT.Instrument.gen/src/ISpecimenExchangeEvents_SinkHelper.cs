/*
 * Acts as the COM sink for one advise on the specimen-exchange interface. Each of its three
 * callbacks forwards to its own delegate. Only the delegate set by the provider's add method is
 * non-null, so the other two callbacks do nothing.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISpecimenExchangeEvents_SinkHelper : ISpecimenExchangeEvents
    {
        /// <summary>
        /// The cookie from Advise, which the provider uses to unadvise this helper.
        /// </summary>
        public int m_dwCookie;
        public ISpecimenExchangeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler m_OnSelectSampleTypeDelegate;
        public ISpecimenExchangeEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;

        public void OnControllableChanged(int Controllable)
        {
            if (this.m_OnControllableChangedDelegate != null)
            {
                this.m_OnControllableChangedDelegate(Controllable);
            }
        }

        /// <summary>
        /// This callback carries no arguments and only invokes the delegate if that delegate is
        /// set.
        /// </summary>
        public void OnSelectSampleType()
        {
            if (this.m_OnSelectSampleTypeDelegate != null)
            {
                this.m_OnSelectSampleTypeDelegate();
            }
        }

        public void OnStateChanged(SpecimenExchangeState State)
        {
            if (this.m_OnStateChangedDelegate != null)
            {
                this.m_OnStateChangedDelegate(State);
            }
        }

        internal ISpecimenExchangeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnSelectSampleTypeDelegate = null;
        }
    }
}
