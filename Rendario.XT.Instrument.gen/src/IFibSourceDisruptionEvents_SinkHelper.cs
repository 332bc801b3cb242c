/*
 * Forwards the disruption alert from the COM source to the delegate the provider stored, and
 * ignores the call while none is set. The provider also records the Advise cookie here for
 * Unadvise.
 */
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IFibSourceDisruptionEvents_SinkHelper : Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents
    {
        public Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler m_OnFibSourceDisruptionAlertDelegate;
        public int m_dwCookie;
        public void OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.enFibSourceDisruptionType NewType)
        {
            if (m_OnFibSourceDisruptionAlertDelegate == null) return;
            m_OnFibSourceDisruptionAlertDelegate((Rendario.XT.Instrument.gen.enFibSourceDisruptionType)NewType);
        }
        /// <summary>
        /// Internal, so helpers are created only within this assembly. Each starts with cookie 0
        /// and no delegate until the provider fills them in.
        /// </summary>
        internal IFibSourceDisruptionEvents_SinkHelper() 
        {
            m_dwCookie = 0; 
            m_OnFibSourceDisruptionAlertDelegate = null;
        }
    }
}
