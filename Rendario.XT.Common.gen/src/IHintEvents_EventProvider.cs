/*
 * Connects .NET handlers for the hint-changed event to a COM connection point. add_OnHintChanged
 * advises a new IHintEvents_SinkHelper per handler and lists it, remove_OnHintChanged unadvises
 * one matching sink, and Dispose unadvises all of them. The connection point is looked up from the
 * constructor's container on demand and released when no sinks remain. All three methods serialize
 * on this instance's monitor.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class IHintEvents_EventProvider : IHintEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Advised sinks in add order. It is null until the first add and again after a release.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Resolves the connection point for the GUID below. Callers run it under the lock, and
        /// only when m_ConnectionPoint is null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;

            Guid iid = new Guid(new byte[]
			{
				149,
				110,
				242,
				105,
				14,
				92,
				21,
				73,
				156,
				205,
				228,
				163,
				169,
				132,
				65,
				43
			});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Each call advises its own sink, even for a handler that was already added.
        /// </summary>
        public void add_OnHintChanged(IHintEvents_OnHintChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IHintEvents_SinkHelper hintEvents_SinkHelper = new IHintEvents_SinkHelper();
                int dwCookie = 0;
                // The returned cookie is stored on the sink so that remove and Dispose can
                // Unadvise it.
                this.m_ConnectionPoint.Advise(hintEvents_SinkHelper, out dwCookie);
                hintEvents_SinkHelper.m_dwCookie = dwCookie;
                hintEvents_SinkHelper.m_OnHintChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(hintEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose delegate equals handler; the last removal also releases the
        /// connection point and clears the list so a later add reattaches.
        /// </summary>
        public void remove_OnHintChanged(IHintEvents_OnHintChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Size before removal, so count 1 means the matched sink was the only one.
                    // Example: with two handlers added, removing one sees count 2 and keeps the
                    // connection.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IHintEvents_SinkHelper hintEvents_SinkHelper = (IHintEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (hintEvents_SinkHelper.m_OnHintChangedDelegate != null && hintEvents_SinkHelper.m_OnHintChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(hintEvents_SinkHelper.m_dwCookie);
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            return;
                        }
                    }
                }
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Only stores the container. The cast throws InvalidCastException for an object that does
        /// not implement IConnectionPointContainer.
        /// </summary>
        public IHintEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Unadvises each sink by its stored cookie. With nothing subscribed,
                    // m_ConnectionPoint is null and this block is skipped.
                    foreach (IHintEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
