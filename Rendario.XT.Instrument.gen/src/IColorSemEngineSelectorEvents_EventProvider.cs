/*
 * Exposes the EngineAttached and EngineDetached events of a COM object as .NET add/remove
 * accessors by advising sink objects on one of its connection points. The connection point is
 * looked up lazily on the first add. Each add then advises a fresh
 * IColorSemEngineSelectorEvents_SinkHelper, stores the handler and cookie on it, and keeps it in a
 * list. Removal unadvises the first helper whose delegate equals the handler. When the last helper
 * goes, or on Dispose, the connection point is released and the state is reset, so a later add
 * starts over.
 */
#pragma warning disable 1591


namespace Rendario.XT.Instrument.gen
{

    using System;    
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class IColorSemEngineSelectorEvents_EventProvider : Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_Event , IDisposable
    {
        /// <summary>
        /// Container the object was created with; it is kept so Init can query it again after the
        /// connection point has been released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
    
        /// <summary>
        /// Acts as the initialized flag: null means no sinks are advised and the next add must call
        /// Init first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point for the event interface identified by the GUID below and
        /// starts an empty helper list; the field is set only after FindConnectionPoint returns.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid mGuid = new Guid(new byte[] { 0xe8, 0x5b, 0x57, 0x9, 0x19, 0xa1, 0x96, 0x47, 0x9b, 0xec, 0x2c, 0xe, 0x4f, 0xa5, 0x5a, 0x56 });
            m_ConnectionPointContainer.FindConnectionPoint(ref mGuid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        /// <summary>
        /// Each call advises its own helper, so adding the same handler twice gives two advised
        /// sinks and two invocations per event; removing it twice undoes both.
        /// </summary>
        public void add_EngineAttached(IColorSemEngineSelectorEvents_EngineAttachedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
            
                Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper pSinkHelper = new Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper();
                int pdwCookie = 0;
                // The cookie from Advise is the only key Unadvise accepts later, so it is stored
                // on the helper; the helper is listed only after Advise returns.
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_EngineAttachedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        public void remove_EngineAttached(IColorSemEngineSelectorEvents_EngineAttachedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper pSinkHelper;
                    int aEventSinkHelpersCount, index;
                    aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < aEventSinkHelpersCount); index = (index + 1))
                    {
                        pSinkHelper = ((Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers for EngineDetached leave this delegate null and are skipped.
                        // Matching uses delegate equality, so a new delegate for the same method
                        // and target also matches.
                        if (((pSinkHelper.m_EngineAttachedDelegate != null) 
                                    && pSinkHelper.m_EngineAttachedDelegate.Equals(eventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // aEventSinkHelpersCount holds the count from before RemoveAt, so 1
                            // means the list just became empty, for example when only one
                            // EngineAttached handler was advised; the connection point is then
                            // released, and the next add calls Init again.
                            if ((aEventSinkHelpersCount == 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void add_EngineDetached(IColorSemEngineSelectorEvents_EngineDetachedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
            
                Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper pSinkHelper = new Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_EngineDetachedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        public void remove_EngineDetached(IColorSemEngineSelectorEvents_EngineDetachedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper pSinkHelper;
                    int aEventSinkHelpersCount, index;
                    aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < aEventSinkHelpersCount); index = (index + 1))
                    {
                        pSinkHelper = ((Rendario.XT.Instrument.gen.IColorSemEngineSelectorEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((pSinkHelper.m_EngineDetachedDelegate != null) 
                                    && pSinkHelper.m_EngineDetachedDelegate.Equals(eventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if ((aEventSinkHelpersCount == 1))
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The cast happens here, so an object that does not implement IConnectionPointContainer
        /// fails at construction; no connection point is looked up until the first add.
        /// </summary>
        public IColorSemEngineSelectorEvents_EventProvider(object aConnectionPointContainer)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(aConnectionPointContainer));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                // Skipped when no add has happened yet or after the last remove, in which case
                // Dispose only suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    foreach (IColorSemEngineSelectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock. A later add still works, because a null connection point
            // makes add run Init again.
            System.GC.SuppressFinalize(this);
        }
    }

#pragma warning restore 1591
}
