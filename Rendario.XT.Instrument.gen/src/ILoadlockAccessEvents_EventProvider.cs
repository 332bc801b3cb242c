/*
 * Connects .NET handlers for the client-changed event to a COM connection point. The constructor
 * only stores the container. The connection point is looked up on the first add. Each added
 * handler then gets its own sink helper, which is advised on its own and kept, with its cookie, in
 * a shared list. Removing the last handler, or calling Dispose, releases the connection point and
 * nulls the list, so a later add runs Init again. Add, remove and Dispose all lock on the
 * instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class ILoadlockAccessEvents_EventProvider : ILoadlockAccessEvents_Event, IDisposable
    {
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers that are currently advised, one per added handler. It is null before the
        /// first add, and again after the last removal or after Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Finds the connection point for the event interface named by the 16-byte GUID, then
        /// starts an empty helper list. If FindConnectionPoint throws, both fields stay null, so
        /// the next add tries again.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid iid = new Guid(new byte[] { 0x7f, 0xba, 0x0f, 0xcc, 0x8e, 0xf3, 0x63, 0x44, 0xbc, 0x3f, 10, 0x9b, 0xed, 0x4c, 0x84, 5 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnClientChanged(ILoadlockAccessEvents_OnClientChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                ILoadlockAccessEvents_SinkHelper helper = new ILoadlockAccessEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise returns a cookie, and Unadvise needs that cookie later, so it is kept on
                // the helper.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Combining a null delegate with the handler gives the handler itself, so this
                // helper forwards exactly the one handler passed here.
                helper.m_OnClientChangedDelegate = (ILoadlockAccessEvents_OnClientChangedEventHandler) Delegate.Combine(helper.m_OnClientChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws InvalidCastException if the object is not a connection point container.
        /// No other COM call is made until the first add.
        /// </summary>
        public ILoadlockAccessEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void remove_OnClientChanged(ILoadlockAccessEvents_OnClientChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        ILoadlockAccessEvents_SinkHelper helper = (ILoadlockAccessEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Only the first helper whose delegate equals the handler is removed. A
                        // handler added twice needs two removes. A handler with no match leaves
                        // everything unchanged.
                        if ((helper.m_OnClientChangedDelegate != null) && helper.m_OnClientChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so a value of 1 means the list is
                            // now empty. Example: one helper gives count 1, so after Unadvise the
                            // connection point is released and the fields reset.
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
                // The connection point is null when no handler was ever added or all have been
                // removed, so there is nothing to unadvise. A second call to Dispose only repeats
                // SuppressFinalize.
                if (m_ConnectionPoint != null)
                {
                    foreach (ILoadlockAccessEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
