/*
 * Connects the gauge's COM event source to .NET handlers for state and pressure changes.
 * IGaugeEvents_EventProvider is the .NET event interface. Each handler added to either event gets
 * its own IGaugeEvents_SinkHelper, advised on a connection point fetched on first use from the
 * weak-referenced container and stored in a list with its cookie. The COM source calls the sink,
 * which forwards the value to the one delegate set on it. Removing a handler unadvises its first
 * matching sink; after the last one, or on Dispose, the connection point is released. The provider
 * lock guards the list and the connection point.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
    // class SinkHelper
    // Sinks defined events

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IGaugeEvents_SinkHelper : IGaugeEvents
    {
        // event IGaugeEvents::StateChanged
        public IGaugeEvents_StateChangedEventHandler m_StateChangedDelegate;
        // event IGaugeEvents::PressureChanged
        public IGaugeEvents_PressureChangedEventHandler m_PressureChangedDelegate;
        /// <summary>
        /// Forwards the gauge state unchanged; on a sink created for pressure this delegate is null
        /// and nothing happens.
        /// </summary>
        public void StateChanged(enGaugeState val)
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Forwards the pressure value; only sinks made by add_PressureChanged carry this delegate.
        /// </summary>
        public void PressureChanged(double val)
        {
            if (m_PressureChangedDelegate != null)
            {
                m_PressureChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Only code in this assembly can construct sinks; the provider fills in the cookie and one
        /// delegate after advising.
        /// </summary>
        internal IGaugeEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_PressureChangedDelegate = null;
        }
        /// <summary>
        /// Cookie from Advise, used later by Unadvise in remove and Dispose.
        /// </summary>
        public int m_dwCookie;
    }


    // class EventProvider
    // Source object that implements a standard connection point interface
    // and controlling advising and unadvising on the IConnectionPoint interface

    internal sealed partial class IGaugeEvents_EventProvider : IGaugeEvents_Event, IDisposable
    {
        // Create a new ConnectionPoint
        // Add a new SinkHelper
        public void add_StateChanged(IGaugeEvents_StateChangedEventHandler handler)
        {
            // Serializes subscription changes so the lazy Init and the list update are not
            // interleaved.
            lock (this)
            {
                // Null before the first subscription and after the last removal or Dispose.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // One sink and one COM connection per call, even for a handler that is already
                // subscribed.
                IGaugeEvents_SinkHelper aSinkHelper = new IGaugeEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_StateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_StateChanged(IGaugeEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // Delegate already removed so return
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                // Cached count is safe because the loop exits right after removing one element.
                int aSinkHelpersCount = this.m_aEventSinkHelpers.Count;
                int aCalls = 0;
                while (aCalls < aSinkHelpersCount)
                {
                    IGaugeEvents_SinkHelper tempHelper = (IGaugeEvents_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    // A null check skips sinks of the pressure event; delegate equality matches on
                    // the same target and method.
                    if ((tempHelper.m_StateChangedDelegate != null) && (handler.Equals(tempHelper.m_StateChangedDelegate)))
                    {
                        // Removes only the first matching sink, so duplicate subscriptions need
                        // one remove each.
                        this.m_aEventSinkHelpers.RemoveAt(aCalls);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // Compares the count taken before RemoveAt: a value of 1 means the list
                        // just became empty, so the connection is torn down and both fields reset.
                        if (aSinkHelpersCount <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    aCalls++;
                }
            }
        }
        // Create a new ConnectionPoint
        // Add a new SinkHelper
        public void add_PressureChanged(IGaugeEvents_PressureChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IGaugeEvents_SinkHelper aSinkHelper = new IGaugeEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_PressureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_PressureChanged(IGaugeEvents_PressureChangedEventHandler handler)
        {
            lock (this)
            {
                // Delegate already removed so return
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                int aSinkHelpersCount = this.m_aEventSinkHelpers.Count;
                int aCalls = 0;
                while (aCalls < aSinkHelpersCount)
                {
                    IGaugeEvents_SinkHelper tempHelper = (IGaugeEvents_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    if ((tempHelper.m_PressureChangedDelegate != null) && (handler.Equals(tempHelper.m_PressureChangedDelegate)))
                    {
                        // Same removal as for state: list entry first, then Unadvise with the
                        // stored cookie.
                        this.m_aEventSinkHelpers.RemoveAt(aCalls);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if (aSinkHelpersCount <= 1)
                        {
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                    aCalls++;
                }
            }
        }

        /// <summary>
        /// Routes += and -= on IGaugeEvents_Event to the add_ and remove_ methods.
        /// </summary>
        event IGaugeEvents_StateChangedEventHandler IGaugeEvents_Event.StateChanged
        {
            add { this.add_StateChanged(value); }
            remove { this.remove_StateChanged(value); }
        }

        event IGaugeEvents_PressureChangedEventHandler IGaugeEvents_Event.PressureChanged
        {
            add { this.add_PressureChanged(value); }
            remove { this.remove_PressureChanged(value); }
        }

        /// <summary>
        /// Held weakly so the container can be collected; Init reads its target and needs it still
        /// alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Holds sinks of both events together; its size reaching zero through a remove triggers
        /// release.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The byte array is the interface ID that selects the event connection point from the
            // container.
            Guid tempGuid = new Guid(new byte[] { 0xe3, 0x87, 0x89, 0x92, 0xca, 0x27, 0xc4, 0x4a, 0x8e, 0x93, 0x7d, 0x41, 0xde, 0xa4, 0x94, 0xc8 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public IGaugeEvents_EventProvider(object container)
        {
            // The cast fails with InvalidCastException for an object without
            // IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                // A null connection point means nothing to unadvise, so repeated Dispose is
                // harmless.
                if (this.m_ConnectionPoint != null)
                {
                    // Every sink still listed is unadvised by its cookie before the connection
                    // point is released.
                    foreach (IGaugeEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
    }

}
