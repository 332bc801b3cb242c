/*
 * Carries the first vacuum chamber interface's COM events for state and pressure to .NET handlers,
 * with pressure arriving as a PressureMeasurementResult. IVacuumChamberEvents_EventProvider
 * implements the .NET event interface. Each handler added to either event creates an
 * IVacuumChamberEvents_SinkHelper holding only that delegate, advised on a connection point looked
 * up lazily from the weak-referenced container and kept in a list with its cookie. The sink
 * forwards each COM call to its delegate when it is set. Removing a handler unadvises the first
 * match, and the last removal or Dispose releases the connection point, all under a lock on the
 * provider.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
    // class SinkHelper
    // Sinks defined events

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumChamberEvents_SinkHelper : IVacuumChamberEvents
    {
        // event IVacuumChamberEvents::StateChanged
        public IVacuumChamberEvents_StateChangedEventHandler m_StateChangedDelegate;
        // event IVacuumChamberEvents::PressureChanged
        public IVacuumChamberEvents_PressureChangedEventHandler m_PressureChangedDelegate;
        /// <summary>
        /// Forwards the state value; sinks made for the pressure event have no state delegate and
        /// ignore this call.
        /// </summary>
        public void StateChanged(enVacuumChamberState val)
        {
            if (m_StateChangedDelegate != null)
            {
                m_StateChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Forwards the measurement result unchanged to the pressure delegate, if set.
        /// </summary>
        public void PressureChanged(PressureMeasurementResult val)
        {
            if (m_PressureChangedDelegate != null)
            {
                m_PressureChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Assembly-internal construction; the provider sets the cookie and exactly one delegate
        /// after Advise.
        /// </summary>
        internal IVacuumChamberEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_PressureChangedDelegate = null;
        }
        /// <summary>
        /// Cookie from Advise, given back to Unadvise when the sink is removed or disposed.
        /// </summary>
        public int m_dwCookie;
    }


    // class EventProvider
    // Source object that implements a standard connection point interface
    // and controlling advising and unadvising on the IConnectionPoint interface

    internal sealed partial class IVacuumChamberEvents_EventProvider : IVacuumChamberEvents_Event, IDisposable
    {
        // Create a new ConnectionPoint
        // Add a new SinkHelper
        public void add_StateChanged(IVacuumChamberEvents_StateChangedEventHandler handler)
        {
            // The provider lock orders all subscription changes, so Init cannot run twice
            // concurrently.
            lock (this)
            {
                // The connection point is looked up again whenever the previous one was released.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Separate sink and cookie per subscription; adding a handler twice yields two
                // connections.
                IVacuumChamberEvents_SinkHelper aSinkHelper = new IVacuumChamberEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_StateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_StateChanged(IVacuumChamberEvents_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // Delegate already removed so return
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                // Read once; the loop never continues after a removal, so the stale count is never
                // used.
                int aSinkHelpersCount = this.m_aEventSinkHelpers.Count;
                int aCalls = 0;
                while (aCalls < aSinkHelpersCount)
                {
                    IVacuumChamberEvents_SinkHelper tempHelper = (IVacuumChamberEvents_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    // Only sinks created for the state event pass the null check; delegate
                    // equality compares target and method.
                    if ((tempHelper.m_StateChangedDelegate != null) && (handler.Equals(tempHelper.m_StateChangedDelegate)))
                    {
                        // Removes the first matching sink, then unadvises it with its cookie.
                        this.m_aEventSinkHelpers.RemoveAt(aCalls);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // Pre-removal count of 1 means no sinks remain, so the connection point is
                        // released and the next add reconnects.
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
        public void add_PressureChanged(IVacuumChamberEvents_PressureChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IVacuumChamberEvents_SinkHelper aSinkHelper = new IVacuumChamberEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_PressureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_PressureChanged(IVacuumChamberEvents_PressureChangedEventHandler handler)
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
                    IVacuumChamberEvents_SinkHelper tempHelper = (IVacuumChamberEvents_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    // Same matching as for state, but against the pressure delegate.
                    if ((tempHelper.m_PressureChangedDelegate != null) && (handler.Equals(tempHelper.m_PressureChangedDelegate)))
                    {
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
        /// Explicit event accessors route += and -= on IVacuumChamberEvents_Event to the methods
        /// above.
        /// </summary>
        event IVacuumChamberEvents_StateChangedEventHandler IVacuumChamberEvents_Event.StateChanged
        {
            add { this.add_StateChanged(value); }
            remove { this.remove_StateChanged(value); }
        }

        event IVacuumChamberEvents_PressureChangedEventHandler IVacuumChamberEvents_Event.PressureChanged
        {
            add { this.add_PressureChanged(value); }
            remove { this.remove_PressureChanged(value); }
        }

        /// <summary>
        /// Weak reference to the container; Init depends on it still being alive.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Shared by both events; created by Init and nulled when the last sink goes or on Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The byte array is the interface ID used to find the container's event connection
            // point.
            Guid tempGuid = new Guid(new byte[] { 0x64, 0xdb, 0x47, 0xb5, 0xa5, 0x64, 0x81, 0x40, 0xb6, 0xd7, 0x61, 0xa3, 0x2c, 0x1d, 0x9c, 0x5a });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public IVacuumChamberEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException when the object is not an
            // IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                // Skips teardown when nothing is connected, so Dispose can run more than once.
                if (this.m_ConnectionPoint != null)
                {
                    // Every listed sink is unadvised by cookie before the connection point is
                    // released and both fields are cleared.
                    foreach (IVacuumChamberEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
