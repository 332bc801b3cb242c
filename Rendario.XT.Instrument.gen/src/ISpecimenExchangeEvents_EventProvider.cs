/*
 * Carries three specimen-exchange events from one COM connection point to .NET handlers:
 * controllable changes, select-sample-type requests and state changes. All three share the
 * connection point, the lock on this instance and one helper list. Each add creates a helper with
 * only its own event's delegate set and advises it separately. Each remove searches the shared
 * list for that event's delegate only. The connection point is released only when the list as a
 * whole runs empty, or on Dispose. After that, an add of any of the three events looks it up
 * again.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class ISpecimenExchangeEvents_EventProvider : ISpecimenExchangeEvents_Event, IDisposable
    {
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers from all three events are mixed here, one per added handler. Each one has
        /// exactly one of its three delegates set.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Shared by all three add methods. Whichever is called first while the connection point is
        /// null finds it and creates the list.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid iid = new Guid(new byte[] { 0x54, 0x51, 100, 0xe1, 0x7b, 0x7b, 0x45, 0x4f, 0x84, 0x7a, 0xb9, 0x13, 0x48, 0x2f, 0x92, 0x27 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnControllableChanged(ISpecimenExchangeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ISpecimenExchangeEvents_SinkHelper helper = new ISpecimenExchangeEvents_SinkHelper();
                int pdwCookie = 0;
                // Every helper is advised on the whole event interface, so the source calls all
                // three of its methods. Only the one whose delegate this add sets passes anything
                // on.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Only the controllable-changed delegate is set, and combining with its initial
                // null yields the handler itself. The other two delegates stay null.
                helper.m_OnControllableChangedDelegate = (ISpecimenExchangeEvents_OnControllableChangedEventHandler) Delegate.Combine(helper.m_OnControllableChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_OnSelectSampleType(ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ISpecimenExchangeEvents_SinkHelper helper = new ISpecimenExchangeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // A select-sample-type handler gets its own helper and cookie, even if helpers for
                // the other events already exist.
                helper.m_OnSelectSampleTypeDelegate = (ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler) Delegate.Combine(helper.m_OnSelectSampleTypeDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void add_OnStateChanged(ISpecimenExchangeEvents_OnStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ISpecimenExchangeEvents_SinkHelper helper = new ISpecimenExchangeEvents_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // The state delegate is the only one set on this helper, which is how the remove
                // methods later tell its event apart.
                helper.m_OnStateChangedDelegate = (ISpecimenExchangeEvents_OnStateChangedEventHandler) Delegate.Combine(helper.m_OnStateChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only the container is stored here. No connection point is looked up until one of the add
        /// methods runs.
        /// </summary>
        public ISpecimenExchangeEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void remove_OnControllableChanged(ISpecimenExchangeEvents_OnControllableChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // count covers helpers of every event, not just controllable-changed ones.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISpecimenExchangeEvents_SinkHelper helper = (ISpecimenExchangeEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // The null check skips helpers that belong to the other two events, whose
                        // controllable delegate is null, so a remove touches only its own event's
                        // entries.
                        if ((helper.m_OnControllableChangedDelegate != null) && helper.m_OnControllableChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Because count includes every event, the connection point survives
                            // while helpers for other events remain. Example: after adding a state
                            // handler and a controllable handler, removing the controllable one
                            // sees count 2 and keeps it. Removing the state handler then sees
                            // count 1 and releases it.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnSelectSampleType(ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISpecimenExchangeEvents_SinkHelper helper = (ISpecimenExchangeEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Matches only helpers created by the select-sample-type add, and removes
                        // the first one equal to the handler.
                        if ((helper.m_OnSelectSampleTypeDelegate != null) && helper.m_OnSelectSampleTypeDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        public void remove_OnStateChanged(ISpecimenExchangeEvents_OnStateChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ISpecimenExchangeEvents_SinkHelper helper = (ISpecimenExchangeEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // The comparison is with the stored state delegate. A handler that was
                        // never added, or was already removed, finds no match and changes nothing.
                        if ((helper.m_OnStateChangedDelegate != null) && helper.m_OnStateChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // The same rule as the other removes: the point is released only when
                            // this was the last helper of any event.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        #region IDisposable Members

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
                    // Helpers for all three events are unadvised together, whichever event they
                    // forward.
                    foreach (ISpecimenExchangeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
