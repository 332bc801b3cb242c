/*
 * Turns the IFullFrameSettingsEvents connection point into add/remove subscription calls for
 * OnResolutionChanged. The constructor only stores the container. The first add calls Init to look
 * up the connection point; every add then advises a new IFullFrameSettingsEvents_SinkHelper and
 * records it in a list. Remove unadvises the matching sink, and when the last sink goes it
 * releases the connection point, so a later add starts over with Init. Every public member except
 * the constructor locks on the instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    /// <summary>
    /// Event provider for the IFullFrameSettingsEvents interface.
    /// </summary>
    internal sealed class IFullFrameSettingsEvents_EventProvider : IFullFrameSettingsEvents_Event, IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point by the interface ID built from the 16 bytes below and starts
        /// an empty sink list. It runs only while m_ConnectionPoint is null, so the list is always
        /// recreated together with the connection point.
        /// </summary>
        void Init()
        {
            IConnectionPoint pCP = null;
            Guid refiid = new Guid(new byte[] {
                                                  (byte)44, (byte)212, (byte)68, (byte)0, (byte)227, 
                                                  (byte)212, (byte)196, (byte)78, (byte)130, (byte)123, 
                                                  (byte)138, (byte)150, (byte)239, (byte)231, (byte)202, 
                                                  (byte)94, });
            m_ConnectionPointContainer.FindConnectionPoint(ref refiid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Adds an event sink delegate for the IFullFrameSettingsEvents::OnResolutionChanged event.
        /// </summary>
        public void add_OnResolutionChanged(IFullFrameSettingsEvents_OnResolutionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }
                // Each subscription gets its own helper, and the cookie from Advise is stored on
                // it so remove can later unadvise exactly this sink. The helper is added to the
                // list only after Advise returns, so an Advise that throws leaves the list
                // unchanged.
                IFullFrameSettingsEvents_SinkHelper helper = new IFullFrameSettingsEvents_SinkHelper();
                int pdwCookie = 0;
                m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OnResolutionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(helper);
            }
        }

        /// <summary>
        /// Removes an event sink delegate for the IFullFrameSettingsEvents::OnResolutionChanged event.
        /// </summary>
        public void remove_OnResolutionChanged(IFullFrameSettingsEvents_OnResolutionChangedEventHandler handler)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers != null)
                {
                    int cnt = m_aEventSinkHelpers.Count;
                    // Delegate equality compares target and method, so the first helper holding an
                    // equal delegate is removed. If one handler was added twice, each remove call
                    // takes out one copy.
                    for (int i = 0; (i < cnt); i++)
                    {
                        IFullFrameSettingsEvents_SinkHelper helper = ((IFullFrameSettingsEvents_SinkHelper)(m_aEventSinkHelpers[i]));
                        if ((((helper.m_OnResolutionChangedDelegate != null) 
                                    && helper.m_OnResolutionChangedDelegate.Equals(handler)) 
                                    == true))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // cnt is the count taken before RemoveAt, so 1 means the list is now
                            // empty. In that case the connection point is released and both fields
                            // are nulled; for example, add, add, remove keeps one sink advised.
                            if ((cnt == 1))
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

        public IFullFrameSettingsEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IFullFrameSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Called outside the lock. A second Dispose finds m_ConnectionPoint null and skips the
            // teardown.
            GC.SuppressFinalize(this);
        }
    }
}
