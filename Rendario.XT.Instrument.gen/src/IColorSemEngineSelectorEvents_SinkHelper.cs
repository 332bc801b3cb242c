/*
 * Receives the COM source's EngineAttached and EngineDetached calls and forwards each to the
 * delegate stored for it, doing nothing when that delegate is null. An event provider creates one
 * helper per handler, fills in one delegate plus the Advise cookie, and keeps it until unadvising.
 */
#pragma warning disable 1591



namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Hidden from type-library browsing and given no class interface, so COM sees only the event
    /// interface.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IColorSemEngineSelectorEvents_SinkHelper : Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents
    {
        public Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_EngineAttachedEventHandler m_EngineAttachedDelegate;
        public Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_EngineDetachedEventHandler m_EngineDetachedDelegate;
        public int m_dwCookie;

        public void EngineAttached()
        {
            if ((m_EngineAttachedDelegate != null))
            {
                m_EngineAttachedDelegate();
                return;
            }
        }

        public void EngineDetached()
        {
            if ((m_EngineDetachedDelegate != null))
            {
                m_EngineDetachedDelegate();
                return;
            }
        }

        internal IColorSemEngineSelectorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_EngineAttachedDelegate = null;
            m_EngineDetachedDelegate = null;
        }
    }
}
#pragma warning restore 1591
