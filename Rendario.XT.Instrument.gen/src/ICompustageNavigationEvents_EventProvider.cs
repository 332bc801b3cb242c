/*
 * Adapts a COM connection point to .NET add/remove event accessors for the navigation events. Each
 * subscription gets its own sink helper, which is advised on the connection point and kept in one
 * shared list together with the cookie that Advise returned. Init looks up the connection point
 * lazily on the first add. Removing the last helper in the list drops the connection point and the
 * list together, so the next add looks them up again. Add, remove and Dispose all lock this
 * instance, which keeps the list, the cookies and the connection point consistent between threads.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class ICompustageNavigationEvents_EventProvider : Rendario.XT.Instrument.gen.ICompustageNavigationEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Event source given to the constructor. It is kept for the provider's whole life so that
        /// Init can query it again after the connection point has been released.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per successful add, shared by every event kind. It is null until
        /// Init runs and null again after the last removal or Dispose, which is why remove checks
        /// it first.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value means the connection point was never looked up or has been released; add
        /// treats that null as its cue to call Init.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Builds the event interface ID from its 16-byte form, asks the container for the matching
        /// connection point and starts an empty helper list. It runs only while the connection
        /// point is null, and remove and Dispose clear both fields together, so it never discards
        /// helpers that are still advised.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            Guid CorrespondingEventInterface = new Guid(new byte[] { 0x1B, 0x70, 0xC3, 0xFB, 0x73, 0x7E, 0x79, 0x4F, 0x9B, 0x3A, 0x38, 0xC1, 0x01, 0x4E, 0x9B, 0x5A });
            m_ConnectionPointContainer.FindConnectionPoint(ref CorrespondingEventInterface, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Subscribes a handler through a dedicated sink helper. Adding the same handler twice
        /// advises two helpers, and each one needs its own remove.
        /// </summary>
        public void add_LinkingStateChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper();

                int cookie = 0;
                // Advise runs before the helper is listed, so a failing Advise leaves the list
                // unchanged. Until the next lines set the delegate, any callback that reaches this
                // helper is dropped by its null check.
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_LinkingStateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose LinkingStateChanged delegate equals the handler and
        /// unadvises its cookie. Helpers made for other events are skipped because this delegate is
        /// null in them, and an unknown or null handler matches nothing. Example: with [A for this
        /// event, B for LinkingAllowedChanged], removing A's handler sees nCount 2, so B stays
        /// advised; removing B's handler next sees nCount 1 and releases the connection point.
        /// </summary>
        public void remove_LinkingStateChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_LinkingStateChangedDelegate != null && aEventSinkHelper.m_LinkingStateChangedDelegate.Equals(handler))
                        {
                            // nCount was read before this RemoveAt, so a value of 1 in the check
                            // below means the list has just become empty.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                // Clearing both fields restores the state Init expects, so the
                                // next add looks up the connection point again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // The break is required because the list is now shorter than nCount,
                            // and continuing the loop could index past its end.
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Uses the same sequence as add_LinkingStateChanged, but the new helper carries only the
        /// LinkingAllowedChanged delegate, so it ignores the other events sent to it.
        /// </summary>
        public void add_LinkingAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_LinkingAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches only on the LinkingAllowedChanged delegate. Releasing the connection point still
        /// depends on the total list size, whatever events the remaining helpers serve.
        /// </summary>
        public void remove_LinkingAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_LinkingAllowedChangedDelegate != null && aEventSinkHelper.m_LinkingAllowedChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The helper created here forwards only CompucentricFlipAllowedChanged calls.
        /// </summary>
        public void add_CompucentricFlipAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_CompucentricFlipAllowedChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_CompucentricFlipAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ICompustageNavigationEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_CompucentricFlipAllowedChangedDelegate != null && aEventSinkHelper.m_CompucentricFlipAllowedChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the source; nothing is looked up until the first add. The cast throws
        /// InvalidCastException when the object lacks IConnectionPointContainer, while a null
        /// source is accepted here and fails later inside Init.
        /// </summary>
        public ICompustageNavigationEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // The lock matches the one in add and remove, so no subscribe or unsubscribe can see a
            // half-released connection point. If nothing was added, or every helper was already
            // removed, the connection point is null and nothing happens.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ICompustageNavigationEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // With both fields null, a later add runs Init and subscribes afresh.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
