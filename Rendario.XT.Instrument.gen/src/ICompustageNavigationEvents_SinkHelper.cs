/*
 * Receives the navigation event calls from the COM source and forwards each one to the .NET
 * delegate stored for that event, returning early when that delegate is null. The provider fills
 * in one delegate per helper and records the Advise cookie in it.
 */
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM reaches the helper only through
    /// the event interface it implements. FHidden hides the type in type library browsers.
    /// </summary>
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class ICompustageNavigationEvents_SinkHelper : Rendario.XT.Instrument.gen.ICompustageNavigationEvents
    {
        public Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler m_LinkingStateChangedDelegate;
        public Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler m_LinkingAllowedChangedDelegate;
        public Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler m_CompucentricFlipAllowedChangedDelegate;
        /// <summary>
        /// Cookie returned by Advise, which the provider passes back to Unadvise to detach this
        /// helper.
        /// </summary>
        public int m_dwCookie;
        public void LinkingStateChanged(Rendario.XT.Instrument.gen.LinkingZtoWorkingDistanceState State)
        {
            if (m_LinkingStateChangedDelegate == null) return;
            m_LinkingStateChangedDelegate((Rendario.XT.Instrument.gen.LinkingZtoWorkingDistanceState)State);
        }
        public void LinkingAllowedChanged(bool Allowed)
        {
            if (m_LinkingAllowedChangedDelegate == null) return;
            m_LinkingAllowedChangedDelegate(Allowed);
        }
        public void CompucentricFlipAllowedChanged(bool Allowed)
        {
            if (m_CompucentricFlipAllowedChangedDelegate == null) return;
            m_CompucentricFlipAllowedChangedDelegate(Allowed);
        }
        /// <summary>
        /// Internal, so only this assembly creates helpers.
        /// </summary>
        internal ICompustageNavigationEvents_SinkHelper() 
        {
            m_dwCookie = 0; 
            m_LinkingStateChangedDelegate = null;
            m_LinkingAllowedChangedDelegate = null;
            m_CompucentricFlipAllowedChangedDelegate = null;
        }
    }
}
