/*
 * Connects .NET handlers to the error event of a COM object through the COM connection-point
 * protocol. The provider wraps an object cast to IConnectionPointContainer, and the first
 * add_OnError looks up one connection point. Each added handler gets its own sink helper, which is
 * registered with Advise and kept with its cookie in a list. The COM side then calls OnError on
 * the helper, and the helper calls the stored delegate. remove_OnError and Dispose unregister
 * helpers by cookie and release the connection point once none remain, changing this state only
 * while holding the monitor on the provider.
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Collections;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;

    /// <summary>
    ///    <para> The events interface IPatternGroupEvents describes the source interface.</para>
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IPatternGroupEvents_SinkHelper : IPatternGroupEvents {
        /// <summary>
        ///    <para>The callback method is called when the application sink receives
        ///       the OnError event.</para>
        /// </summary>
        public IPatternShapeEvents_OnErrorEventHandler_2 m_OnErrorDelegate;

        /// <summary>
        ///    <para> The cookie for the connection point. </para>
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        ///    <para>The methodForwards the OnError event to the application sink.</para>
        /// </summary>
        public void OnError(int a) {
            // The delegate is still null between Advise and its assignment in add_OnError, so an
            // error raised in that window is dropped here instead of throwing.
            if (this.m_OnErrorDelegate != null) {
                this.m_OnErrorDelegate(a);
                return;
            }
        }

        /// <summary>
        ///    <para>Initializes a new instance of the IPatternGroupEvents_SinkHelper class.</para>
        /// </summary>
        internal IPatternGroupEvents_SinkHelper() {

            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
        }
    }

    internal sealed partial class IPatternGroupEvents_EventProvider : IPatternGroupEvents_Event, IDisposable {
        /// <summary>
        /// Set once by the constructor and read by Init each time the connection point has to be
        /// looked up again.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            // The connection point is looked up by the interface identifier built from these
            // sixteen bytes, and the result is stored as returned.
            Guid tmp = new Guid(new byte[16] { 0x3A, 0x07, 0xD7, 0x54, 0x1D, 0x76, 0x3E, 0x49, 0x82, 0x4E, 0x20, 0x40, 0xB0, 0xA9, 0x52, 0xCB });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
        
            // A fresh list is made on each call, because Init runs only when the connection point
            // is null, and the remove and Dispose paths null the list at the same time.
            this.m_aEventSinkHelpers = new ArrayList();
        }
        public void add_OnError(IPatternShapeEvents_OnErrorEventHandler_2 handler) {
            Monitor.Enter(this);
            try {
                if (this.m_ConnectionPoint == null) {
                    Init();
                }

                IPatternGroupEvents_SinkHelper helper = new IPatternGroupEvents_SinkHelper();
                int dwCookie = 0;
                // Advise hands the helper to the COM object and returns the cookie that
                // remove_OnError and Dispose later pass to Unadvise.
                this.m_ConnectionPoint.Advise(helper, out dwCookie);
                helper.m_dwCookie = dwCookie;
                helper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                Monitor.Exit(this);
            }
        }
        public void remove_OnError(IPatternShapeEvents_OnErrorEventHandler_2 handler) {
            Monitor.Enter(this);
            try {
                if (this.m_aEventSinkHelpers != null) {
                    // limit is read before any removal. A match ends the loop with break, so the
                    // shrunken list is never indexed; with limit 1 the only helper goes and the
                    // connection point is released.
                    int limit = this.m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (index < limit) {
                        do {
                            IPatternGroupEvents_SinkHelper helper = (IPatternGroupEvents_SinkHelper)this.m_aEventSinkHelpers[index];

                            // Delegate equality compares target and method. A handler added twice
                            // has two helpers, and each remove detaches only the first match; a
                            // handler that is not found leaves everything unchanged.
                            if ((helper.m_OnErrorDelegate != null) && (helper.m_OnErrorDelegate.Equals(handler) != false)) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
        
                                if (limit <= 1) {
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                    
                                    this.m_aEventSinkHelpers = null;
                                }

                                break;
                            }

                            index = (index + 1);
                        } while (index < limit);
                    }
                }
            }
            finally {
                Monitor.Exit(this);
            }
        }
        /// <summary>
        ///    <para> Initializes a new instance of the IPatternGroupEvents_EventProvider class. </para>
        /// </summary>
        public IPatternGroupEvents_EventProvider(Object container) {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        public void Dispose() {
            // Takes the same monitor as the add and remove methods. Afterwards the connection
            // point is null, so a later add would call Init and connect again.
            lock (this) {
                if (m_ConnectionPoint != null) {
                    foreach (IPatternGroupEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
