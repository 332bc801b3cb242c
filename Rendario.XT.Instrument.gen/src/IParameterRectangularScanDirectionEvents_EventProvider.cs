/*
 * Sends COM value-changed notifications for the rectangular scan direction to .NET handlers.
 * Adding the first handler finds the connection point through the stored container. Every handler
 * is wrapped in a new sink helper, advised separately, and put into a list guarded by a lock on
 * this instance. Remove unadvises the first matching helper and drops the connection point once
 * the list has emptied. Dispose unadvises whatever remains, so the next add begins again from
 * Init.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;

    internal sealed partial class IParameterRectangularScanDirectionEvents_EventProvider : IParameterRectangularScanDirectionEvents_Event, IDisposable
    {
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// This list holds one helper per advised handler. It exists only while the connection
        /// point is held, and both are set and cleared together.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Called lazily while the lock is held. The GUID bytes identify the event interface whose
        /// connection point is requested.
        /// </summary>
        private void Init()
        {
            IConnectionPoint ppCP = null;
            Guid iid = new Guid(new byte[] { 0x7d, 0xc9, 0xa7, 0x88, 0xd9, 0xaf, 0x6e, 0x4e, 0x85, 0xf6, 0xe9, 0x11, 6, 2, 15, 0x99 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnValueChanged(IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IParameterRectangularScanDirectionEvents_SinkHelper helper = new IParameterRectangularScanDirectionEvents_SinkHelper();
                int pdwCookie = 0;
                // Each handler gets a separate advise, so adding two handlers produces two
                // cookies, and the source calls each helper once per event.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                // Because the new helper's delegate starts as null, the combine result is just the
                // handler.
                helper.m_OnValueChangedDelegate = (IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler) Delegate.Combine(helper.m_OnValueChangedDelegate, handler);
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The container cast happens here, so an object without connection points fails at
        /// construction rather than on the first add.
        /// </summary>
        public IParameterRectangularScanDirectionEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        public void remove_OnValueChanged(IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler handler)
        {
            Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        IParameterRectangularScanDirectionEvents_SinkHelper helper = (IParameterRectangularScanDirectionEvents_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Delegate equality is checked against the single handler each helper
                        // holds. Only the first match is unadvised, and the loop stops at the
                        // break.
                        if ((helper.m_OnValueChangedDelegate != null) && helper.m_OnValueChangedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Example: with three helpers, count is 3, so removing one keeps the
                            // connection point. Once the last one goes, count is 1 and the point
                            // is released.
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
                // Every remaining cookie is unadvised before the release. Afterwards the provider
                // behaves as if no handler had been added.
                if (m_ConnectionPoint != null)
                {
                    foreach (IParameterRectangularScanDirectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
