/*
 * Maps the multi-hint-changed event onto a COM connection point found through the container passed
 * to the constructor. Each add wraps its handler in a fresh IMultiHintEvents_SinkHelper, advises
 * it and keeps it in a list with its cookie. Each remove finds a sink by delegate equality and
 * unadvises it, releasing the connection point when the list becomes empty. Dispose unadvises
 * whatever remains, and adds, removes and Dispose share the instance monitor.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class IMultiHintEvents_EventProvider : IMultiHintEvents_Event, IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called under the lock when no connection point is held. FindConnectionPoint throws if
        /// the container reports failure for this GUID.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pConnectionPoint = null;

            Guid iid = new Guid(new byte[]
			{
				110,
				34,
				43,
				70,
				205,
				181,
				57,
				69,
				144,
				99,
				124,
				185,
				121,
				232,
				54,
				135
			});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out pConnectionPoint);
            this.m_ConnectionPoint = pConnectionPoint;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Duplicates are allowed, because each add advises a separate sink.
        /// </summary>
        public void add_OnMultiHintChanged(IMultiHintEvents_OnMultiHintChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IMultiHintEvents_SinkHelper multiHintEvents_SinkHelper = new IMultiHintEvents_SinkHelper();
                int dwCookie = 0;
                this.m_ConnectionPoint.Advise(multiHintEvents_SinkHelper, out dwCookie);
                multiHintEvents_SinkHelper.m_dwCookie = dwCookie;
                multiHintEvents_SinkHelper.m_OnMultiHintChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(multiHintEvents_SinkHelper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first sink whose delegate equals handler. A null handler, or one never
        /// added, leaves everything unchanged.
        /// </summary>
        public void remove_OnMultiHintChanged(IMultiHintEvents_OnMultiHintChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    // Size before RemoveAt. When it is 1, removing this sink empties the list, so
                    // the connection point is released and a later add reconnects.
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IMultiHintEvents_SinkHelper multiHintEvents_SinkHelper = (IMultiHintEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                        if (multiHintEvents_SinkHelper.m_OnMultiHintChangedDelegate != null && multiHintEvents_SinkHelper.m_OnMultiHintChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(multiHintEvents_SinkHelper.m_dwCookie);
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
        /// Stores the container only. The cast throws InvalidCastException if container lacks
        /// IConnectionPointContainer.
        /// </summary>
        public IMultiHintEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }

        /// <summary>
        /// When no connection is held, this does nothing except SuppressFinalize, so a second call
        /// has no further effect.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    foreach (IMultiHintEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
