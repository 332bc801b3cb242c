/*
 * Bridges the OnError and OnStateChanged events of a COM object's connection point to .NET
 * add/remove accessors. The first add fetches the connection point from the container. Every add
 * then advises a new IPatternRegularCrossSectionEvents_SinkHelper that carries one handler and the
 * returned cookie, and records it. Removing a handler unadvises and drops the first matching
 * helper. Once none remain, or on Dispose, the connection point is released and the fields are
 * nulled, so the next add looks it up anew.
 */
#pragma warning disable 1591


namespace Rendario.XT.Instrument.gen
{

    using System;    
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    internal sealed partial class IPatternRegularCrossSectionEvents_EventProvider : Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_Event , IDisposable
    {
        /// <summary>
        /// Source of the connection point; Init asks it again whenever m_ConnectionPoint has been
        /// released.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds the advised helpers for both events in one list; its Count before a removal
        /// decides whether the connection point is released.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
    
        /// <summary>
        /// Null both before the first add and after release; add checks it to decide whether Init
        /// must run.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Fetches the connection point for the event interface whose GUID is built below from
        /// bytes, then resets the helper list to empty.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid mGuid = new Guid(new byte[] { 0xc5, 0x95, 0x17, 0xae, 0x5f, 0xbe, 0x25, 0x43, 0xbd, 0x93, 0x2c, 0xb, 0x4a, 0x42, 0xdf, 0x54 });
            m_ConnectionPointContainer.FindConnectionPoint(ref mGuid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }
    
        /// <summary>
        /// A helper is advised on every call, even for a handler already added, so each add needs
        /// its own remove.
        /// </summary>
        public void add_OnError(IPatternRegularCrossSectionEvents_OnErrorEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
            
                Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper pSinkHelper = new Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper();
                int pdwCookie = 0;
                // If Advise throws, the helper is never added to the list, which leaves nothing to
                // unadvise later.
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_OnErrorDelegate = eventHandler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        /// <summary>
        /// Searches the list in order and unadvises only the first helper whose OnError delegate
        /// equals the handler; no match leaves the state untouched.
        /// </summary>
        public void remove_OnError(IPatternRegularCrossSectionEvents_OnErrorEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper pSinkHelper;
                    int aEventSinkHelpersCount, index;
                    aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < aEventSinkHelpersCount); index = (index + 1))
                    {
                        pSinkHelper = ((Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        if (((pSinkHelper.m_OnErrorDelegate != null) 
                                    && pSinkHelper.m_OnErrorDelegate.Equals(eventHandler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // Count was taken before RemoveAt, so 1 means the list is now empty.
                            // With one OnError handler and no OnStateChanged handler, for example,
                            // removing it releases the connection point.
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

        public void add_OnStateChanged(IPatternRegularCrossSectionEvents_OnStateChangedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    Init();
            
                Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper pSinkHelper = new Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out pdwCookie);
                pSinkHelper.m_dwCookie = pdwCookie;
                pSinkHelper.m_OnStateChangedDelegate = eventHandler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
        }

        public void remove_OnStateChanged(IPatternRegularCrossSectionEvents_OnStateChangedEventHandler eventHandler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper pSinkHelper;
                    int aEventSinkHelpersCount, index;
                    aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (index = 0; (index < aEventSinkHelpersCount); index = (index + 1))
                    {
                        pSinkHelper = ((Rendario.XT.Instrument.gen.IPatternRegularCrossSectionEvents_SinkHelper)(m_aEventSinkHelpers[index]));
                        // Helpers holding only an OnError delegate have a null
                        // m_OnStateChangedDelegate and fail this check, so neither event matches
                        // the other's handlers.
                        if (((pSinkHelper.m_OnStateChangedDelegate != null) 
                                    && pSinkHelper.m_OnStateChangedDelegate.Equals(eventHandler)))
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
        /// Only stores the container cast to IConnectionPointContainer; the event interface is not
        /// queried until an add.
        /// </summary>
        public IPatternRegularCrossSectionEvents_EventProvider(object aConnectionPointContainer)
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
                // Skipped when no connection point is held, so Dispose after the last remove, or a
                // second Dispose, only suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    foreach (IPatternRegularCrossSectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock. The object stays usable, because an add after Dispose runs
            // Init again.
            System.GC.SuppressFinalize(this);
        }
    }
}
#pragma warning restore 1591
