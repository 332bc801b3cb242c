/*
 * Defines a COM sink for IReducedAreaSettingsEvents and the provider that subscribes .NET handlers
 * to the server's matching connection point. The sink helper implements the events interface and
 * forwards each callback to its delegate field when one is set. The provider creates one helper
 * per add_ call, advises it and stores the cookie, finds the connection point lazily through Init,
 * and on remove_ unadvises the first helper holding an equal delegate, releasing the connection
 * point once no helpers remain. Every subscription change and Dispose lock the provider instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime;


    /// <summary>
    /// FHidden hides the class in an exported type library, and ClassInterfaceType.None generates
    /// no class interface, so COM reaches the object through the events interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IReducedAreaSettingsEvents_SinkHelper : IReducedAreaSettingsEvents
    {
        /// <summary>
        /// Each provider add_ method sets exactly one of these two delegates, so a helper answers
        /// only the event it was created for and ignores the other callback.
        /// </summary>
        public IReducedAreaSettingsEvents_OnResolutionChangedEventHandler m_OnResolutionChangedDelegate;
        public IReducedAreaSettingsEvents_OnPositionChangedEventHandler m_OnPositionChangedDelegate;
        /// <summary>
        /// Holds the cookie returned by Advise, which the provider passes to Unadvise on remove_ or
        /// Dispose.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Called by the COM server; with no delegate set the call returns without doing anything.
        /// </summary>
        public void OnResolutionChanged(int inArea, int inSliceCount, int inPixelSkip)
        {
            if ((m_OnResolutionChangedDelegate != null))
            {
                m_OnResolutionChangedDelegate(inArea, inSliceCount, inPixelSkip);
            }
        }

        public void OnPositionChanged(double inStartX, double inStartY, double inSizeX, double inSizeY)
        {
            if ((m_OnPositionChangedDelegate != null))
            {
                m_OnPositionChangedDelegate(inStartX, inStartY, inSizeX, inSizeY);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly, here the provider, creates helpers; all fields
        /// start cleared until the provider fills them after Advise.
        /// </summary>
        internal IReducedAreaSettingsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnResolutionChangedDelegate = null;
            m_OnPositionChangedDelegate = null;
        }
    }

    /// <summary>
    /// Client wrapper for binding to COM server.
    /// </summary>
    internal sealed class IReducedAreaSettingsEvents_EventProvider : IReducedAreaSettingsEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set by the constructor and kept, so Init can find the connection point again after it
        /// was released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// One helper per add_ call for both events; null before the first add_ and after the last
        /// remove_ or Dispose, in step with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point by the fixed interface GUID and starts an empty helper
        /// list; called under the lock only while m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp_guid = new System.Guid(new byte[16] { 28, 33, 55, 145, 98, 36, 21, 69, 165, 103, 111, 77, 120, 189, 161, 167 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Locks the instance, runs Init if nothing is subscribed, then advises a new helper that
        /// carries only the OnResolutionChanged delegate.
        /// </summary>
        public void add_OnResolutionChanged(IReducedAreaSettingsEvents_OnResolutionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IReducedAreaSettingsEvents_SinkHelper tmp_sinkHelper = new IReducedAreaSettingsEvents_SinkHelper();
                int tmp_cookie = 0;
                // If Advise throws, the helper is never added, so the list only holds helpers the
                // server accepted.
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_OnResolutionChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// With a null list nothing happens; otherwise the first helper with an equal delegate is
        /// unadvised and removed, one subscription per call.
        /// </summary>
        public void remove_OnResolutionChanged(IReducedAreaSettingsEvents_OnResolutionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        IReducedAreaSettingsEvents_SinkHelper tmp_sinkHelper = ((IReducedAreaSettingsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnResolutionChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnResolutionChangedDelegate.Equals(eventHandler))
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            // tmp_count is the size before RemoveAt and covers helpers of both
                            // events: removing one of 2 leaves the connection open, removing the
                            // only one releases it below.
                            if ((tmp_count > 1))
                            {
                                break;
                            }
                            // Nulling both fields after the release makes the next add_ run Init
                            // again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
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
        /// Same steps as add_OnResolutionChanged, with only the OnPositionChanged delegate set on
        /// the new helper.
        /// </summary>
        public void add_OnPositionChanged(IReducedAreaSettingsEvents_OnPositionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IReducedAreaSettingsEvents_SinkHelper tmp_sinkHelper = new IReducedAreaSettingsEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_OnPositionChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same matching and release rules as remove_OnResolutionChanged, comparing only the
        /// OnPositionChanged delegate.
        /// </summary>
        public void remove_OnPositionChanged(IReducedAreaSettingsEvents_OnPositionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        IReducedAreaSettingsEvents_SinkHelper tmp_sinkHelper = ((IReducedAreaSettingsEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnPositionChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnPositionChangedDelegate.Equals(eventHandler))
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            if ((tmp_count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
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
        /// The cast throws InvalidCastException if pServer lacks IConnectionPointContainer; no
        /// subscription is made here.
        /// </summary>
        public IReducedAreaSettingsEvents_EventProvider(object pServer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pServer));
        }

        /// <summary>
        /// Unadvises every remaining cookie and releases the connection point under the same lock
        /// as add_ and remove_; a second call only suppresses finalization, and a later add_ would
        /// run Init again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IReducedAreaSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

}
