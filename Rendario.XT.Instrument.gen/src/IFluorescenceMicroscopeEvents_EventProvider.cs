/*
 * Routes the homing-state event of a fluorescence microscope COM object to .NET delegates through
 * one connection point. The provider looks up the point on the first add, advises one sink helper
 * per subscribed handler, and keeps each helper's cookie so remove can unadvise just that helper.
 * When the last helper is removed, or on Dispose, it releases the point and clears its list. All
 * three operations lock on the provider instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;
    using System.Threading;
    using System;
    
    /// <summary>
    /// Sink with a single event method. COM calls OnHomingStateChanged, and the helper hands the
    /// state to its delegate when one is set.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IFluorescenceMicroscopeEvents_SinkHelper : Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents
    {
        public Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_OnHomingStateChangedEventHandler m_OnHomingStateChangedDelegate;
        /// <summary>
        /// Cookie from Advise. The provider passes it back to Unadvise to detach this helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The null check covers callbacks that arrive after Advise but before add assigns the
        /// delegate.
        /// </summary>
        public void OnHomingStateChanged(Rendario.XT.Instrument.gen.FluorescenceMicroscopeHomingState State)
        {
            if ((this.m_OnHomingStateChangedDelegate != null))
            {
                this.m_OnHomingStateChangedDelegate(State);
            }
            return;
        }
        
        internal IFluorescenceMicroscopeEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnHomingStateChangedDelegate = null;
            return;
        }
    }
    
    internal sealed class IFluorescenceMicroscopeEvents_EventProvider : Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_Event, System.IDisposable
    {
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Only add calls this, and only while holding the lock. The 16-byte array is the interface
        /// ID of the outgoing events interface that FindConnectionPoint looks up.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid iid = new System.Guid(new byte[] {
                    142,
                    245,
                    0,
                    43,
                    193,
                    216,
                    163,
                    64,
                    146,
                    21,
                    218,
                    93,
                    167,
                    96,
                    243,
                    144});
            this.m_ConnectionPointContainer.FindConnectionPoint(ref iid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
            return;
        }
        
        /// <summary>
        /// Each call advises a separate helper, even for a handler already subscribed, so the
        /// handler runs once per add.
        /// </summary>
        public void add_OnHomingStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_OnHomingStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_ConnectionPoint == null))
                {
                    this.Init();
                }
                Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_SinkHelper sinkHelper = new Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_SinkHelper();
                int cookie = 0;
                // If Advise throws, the helper is not added to the list and the lock is still
                // released in finally.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_OnHomingStateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes at most one helper per call: the first one whose delegate equals the handler. A
        /// call before any add finds a null list and does nothing.
        /// </summary>
        public void remove_OnHomingStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_OnHomingStateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((this.m_aEventSinkHelpers != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((sinkHelper.m_OnHomingStateChangedDelegate != null) && (sinkHelper.m_OnHomingStateChangedDelegate.Equals(handler))))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                // count is taken before RemoveAt. A value of 1 means the list is
                                // now empty and the connection is released; any larger value keeps
                                // it.
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while (index < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Stores the container only. An object that does not implement IConnectionPointContainer
        /// fails this cast with InvalidCastException.
        /// </summary>
        public IFluorescenceMicroscopeEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
            return;
        }
        
        /// <summary>
        /// Unadvises every remaining sink and releases the connection point.
        /// </summary>
        public void Dispose()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // Null here means no subscription is live, so there is nothing to unadvise or
                // release.
                if ((this.m_ConnectionPoint != null))
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; index++)
                    {
                        Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_SinkHelper sinkHelper = ((Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
            System.GC.SuppressFinalize(this);
        }
    }
}
