/*
 * Exposes a single managed OnValueChanged event backed by a COM connection point on the container
 * given to the constructor. Init looks up the connection point on the first add. Each added
 * handler then gets its own advised IParameterCircularScanDirectionEvents_SinkHelper, tracked
 * together with its cookie. Removing the last handler releases the connection point, so a later
 * add reconnects. The accessors and Dispose all lock this instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Reflection;
    using System.Threading;

    internal sealed partial class IParameterCircularScanDirectionEvents_EventProvider : IParameterCircularScanDirectionEvents_Event, IDisposable
    {
        // Methods
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These bytes are the interface ID passed to FindConnectionPoint to select the event
            // interface.
            Guid riid = new Guid(new byte[] { 
            0x5d, 0x9b, 230, 0xc6, 0x91, 0x6f, 0x22, 0x43, 0xbb, 0x11, 0xc5, 90, 0x9d, 2, 0x85, 0x8e
          });
            // The returned connection point is shared by every helper this provider advises.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // Events
        public event IParameterCircularScanDirectionEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                // Uses the same monitor as remove and Dispose, which keeps the lookup, Advise and
                // list changes from interleaving.
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Each handler gets one helper, so adding the same delegate twice advises two
                    // sinks.
                    IParameterCircularScanDirectionEvents_SinkHelper helper = new IParameterCircularScanDirectionEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // The cookie is saved for Unadvise in remove or Dispose.
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
            remove
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is taken before removal, so count <= 1 then means this was the
                        // only helper.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            if (index >= count)
                            {
                                break;
                            }
                            IParameterCircularScanDirectionEvents_SinkHelper helper = (IParameterCircularScanDirectionEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Only the first match is used, compared with Delegate.Equals. A null
                            // value, or a delegate that was never added, finds nothing and leaves
                            // everything as it is.
                            if (((helper.m_OnValueChangedDelegate != null) && helper.m_OnValueChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // For example, add A, add B, then remove A gives count 2, so
                                    // the point stays. Removing B next gives count 1, so the point
                                    // is released and both fields are reset.
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            index++;
                        }
                        while (index < count);
                    }
                }
                finally
                {
                    Monitor.Exit(this);
                }
            }
        }

        // Constructors
        public IParameterCircularScanDirectionEvents_EventProvider(object ptrContainer)
        {
            // Stores the container only, and the COM lookup waits for the first add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)ptrContainer;
        }

        // Methods
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Detaches each remaining sink before releasing the point. With no point held
                    // the whole block is skipped, so a repeated Dispose does nothing more.
                    foreach (IParameterCircularScanDirectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Created by Init and reset to null together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
    }


}
