/*
 * Bridges a native object's state-change notifications to .NET event handlers through COM
 * connection points. Subscribing to StateChanged on the provider locates the container's
 * connection point on first use. Each handler gets its own sink helper, which is advised and kept
 * in a list together with its cookie. The native side then calls StateChanged on each advised
 * helper, and the helper forwards the state to its stored delegate. Unsubscribing unadvises the
 * matching helper and, when it was the last one, releases the connection point; Dispose unadvises
 * all helpers at once.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace IomMonochromatorRCW
{
    /// <summary>
    /// Sink object handed to the native connection point; it carries one handler and the cookie
    /// needed to unadvise it.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMonochromatorEvents_SinkHelper : IMonochromatorEvents
    {
        public int m_dwCookie;
        public IMonochromatorEvents_StateChangedEventHandler m_StateChangedDelegate;
        /// <summary>
        /// Called by the native side. A helper whose delegate is still null ignores the call, which
        /// covers the moment between Advise and the delegate being stored.
        /// </summary>
        public void StateChanged([In]enMonochromatorState State)
        {
            if (m_StateChangedDelegate != null)
                m_StateChangedDelegate(State);
        }
        internal IMonochromatorEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
        }
    }

    internal sealed partial class IMonochromatorEvents_EventProvider : IMonochromatorEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so this provider does not keep the native container alive.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface lazily and starts a fresh helper
        /// list. It runs only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;
            IConnectionPointContainer pCPCSink = (IConnectionPointContainer)m_wkConnectionPointContainer.Target;
            Guid guid = new Guid(new byte[] { 145, 235, 166, 211, 219, 166, 186, 74, 142, 164, 195, 218, 215, 14, 152, 171 });
            pCPCSink.FindConnectionPoint(ref guid, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event IMonochromatorEvents_StateChangedEventHandler StateChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null)
                        Init();

                    IMonochromatorEvents_SinkHelper sinkHelper = new IMonochromatorEvents_SinkHelper();
                    int cookie;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_StateChangedDelegate = value;

                    m_aEventSinkHelpers.Add(sinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null)
                        return;

                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        IMonochromatorEvents_SinkHelper sinkHelper = (IMonochromatorEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((sinkHelper.m_StateChangedDelegate != null) && sinkHelper.m_StateChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index);
                            m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);

                            // count is taken before RemoveAt, so 1 means this was the last helper.
                            // Releasing the connection and nulling the list makes the next add
                            // call Init again.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }

                            // Stops after the first match, because RemoveAt shifted the indexes. A
                            // handler added twice keeps its second helper advised.
                            break;
                        }
                    }
                }
            }
        }

        public IMonochromatorEvents_EventProvider(Object pointContainer)
        {
            m_wkConnectionPointContainer = new WeakReference((IConnectionPointContainer)pointContainer, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IMonochromatorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
