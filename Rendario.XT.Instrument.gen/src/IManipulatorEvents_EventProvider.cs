/*
 * Connects .NET event handlers to a COM server's connection point for the IManipulatorEvents
 * outgoing interface. Each add_ call finds the connection point through Init on first use, creates
 * a fresh sink helper, advises it and records the returned cookie, so every registered handler has
 * its own COM subscription. The remove_ calls find the first helper whose delegate matches,
 * unadvise it, and when it was the last helper release the connection point and drop the list, so
 * a later add_ starts over through Init. All methods lock on the provider instance, and Dispose
 * unadvises whatever remains.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime;


    /// <summary>
    /// Client wrapper for binding to COM server.
    /// </summary>
    internal sealed class IManipulatorEvents_EventProvider : IManipulatorEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set by the constructor and kept for the provider's whole life, so Init can look the
        /// connection point up again after it has been released.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add_ call, shared by all three events; null before the first
        /// add_, after the last remove_ and after Dispose, in step with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means no subscription is active; each add_ method tests it to decide whether Init
        /// must run first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Asks the container for the connection point identified by the fixed interface GUID and
        /// starts an empty helper list. Callers run it under the provider's lock and only while
        /// m_ConnectionPoint is null, so a list that still holds advised helpers is never replaced.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            System.Guid tmp_guid = new System.Guid(new byte[16] { 143, 218, 253, 207, 82, 25, 67, 78, 166, 117, 63, 161, 159, 61, 227, 171 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_OnPositionChanged(IManipulatorEvents_OnPositionChangedEventHandler eventHandler)
        {
            // Takes the same lock on this instance as the remove_ methods and Dispose, so
            // subscription changes on one provider never interleave.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    // Runs on the first subscription, and again on the first one after all helpers
                    // were removed or after Dispose.
                    Init();
                }
                IManipulatorEvents_SinkHelper tmp_sinkHelper = new IManipulatorEvents_SinkHelper();
                int tmp_cookie = 0;
                // Advise registers the helper with the COM server and returns the cookie that
                // Unadvise needs later; if it throws, nothing is added to the list.
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                // Only the OnPositionChanged delegate field is assigned on this helper.
                tmp_sinkHelper.m_OnPositionChangedDelegate = eventHandler;
                // Added only after Advise returned, so the list matches the subscriptions the
                // server holds.
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_OnPositionChanged(IManipulatorEvents_OnPositionChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is subscribed, so removing a handler that was never
                // added, or removing after Dispose, does nothing.
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    // Linear scan for the first helper with an equal delegate; if one handler was
                    // added twice, each remove_ call detaches one of its two subscriptions.
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        IManipulatorEvents_SinkHelper tmp_sinkHelper = ((IManipulatorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnPositionChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnPositionChangedDelegate.Equals(eventHandler))
                                    == true))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(tmp_sinkHelper.m_dwCookie);
                            // tmp_count was read before RemoveAt and counts helpers for every
                            // event of this provider. With 3 helpers, removing one leaves 2 and
                            // the connection stays open; with 1 helper, tmp_count is 1, the list
                            // is now empty and the connection point is released below.
                            if ((tmp_count > 1))
                            {
                                break;
                            }
                            // Releases the runtime's reference to the connection point; nulling
                            // both fields makes the next add_ call run Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            // Leaving the loop right after RemoveAt also keeps it from indexing
                            // past the shortened list.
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
        /// Same steps as add_OnPositionChanged, except the new helper carries only the
        /// OnProcessingStateChanged delegate.
        /// </summary>
        public void add_OnProcessingStateChanged(IManipulatorEvents_OnProcessingStateChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IManipulatorEvents_SinkHelper tmp_sinkHelper = new IManipulatorEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_OnProcessingStateChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same matching and release rules as remove_OnPositionChanged, comparing only the
        /// OnProcessingStateChanged delegate field.
        /// </summary>
        public void remove_OnProcessingStateChanged(IManipulatorEvents_OnProcessingStateChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        IManipulatorEvents_SinkHelper tmp_sinkHelper = ((IManipulatorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnProcessingStateChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnProcessingStateChangedDelegate.Equals(eventHandler))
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
        /// Same steps as add_OnPositionChanged, except the new helper carries only the
        /// OnFunctionalityStateChanged delegate.
        /// </summary>
        public void add_OnFunctionalityStateChanged(IManipulatorEvents_OnFunctionalityStateChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IManipulatorEvents_SinkHelper tmp_sinkHelper = new IManipulatorEvents_SinkHelper();
                int tmp_cookie = 0;
                m_ConnectionPoint.Advise(tmp_sinkHelper, out tmp_cookie);
                tmp_sinkHelper.m_dwCookie = tmp_cookie;
                tmp_sinkHelper.m_OnFunctionalityStateChangedDelegate = eventHandler;
                this.m_aEventSinkHelpers.Add(tmp_sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same matching and release rules as remove_OnPositionChanged, comparing only the
        /// OnFunctionalityStateChanged delegate field.
        /// </summary>
        public void remove_OnFunctionalityStateChanged(IManipulatorEvents_OnFunctionalityStateChangedEventHandler eventHandler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int tmp_count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; (i < tmp_count); i = (i + 1))
                    {
                        IManipulatorEvents_SinkHelper tmp_sinkHelper = ((IManipulatorEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((((tmp_sinkHelper.m_OnFunctionalityStateChangedDelegate != null)
                                    && tmp_sinkHelper.m_OnFunctionalityStateChangedDelegate.Equals(eventHandler))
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
        /// pServer must implement IConnectionPointContainer, otherwise the cast throws
        /// InvalidCastException; no connection is made until the first add_ call.
        /// </summary>
        public IManipulatorEvents_EventProvider(object pServer)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(pServer));
        }

        public void Dispose()
        {
            // Uses the same monitor as the add_ and remove_ methods.
            lock (this)
            {
                // A null connection point means nothing is subscribed, so a second Dispose, or one
                // with no handlers, only suppresses finalization.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises every remaining cookie before the connection point is released.
                    foreach (IManipulatorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    // An add_ call after this still works: it finds m_ConnectionPoint null and
                    // runs Init against the retained container.
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

}
