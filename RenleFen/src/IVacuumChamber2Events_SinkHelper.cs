/*
 * Links the COM events of the second vacuum chamber interface to .NET handlers for state and
 * pressure changes. IVacuumChamber2Events_EventProvider implements the .NET event interface. Each
 * added handler gets a dedicated IVacuumChamber2Events_SinkHelper, advised on a connection point
 * that is looked up on first use through the weak-referenced container and listed with its cookie.
 * COM calls on the sink are passed to its one delegate, and the pressure value goes through
 * untyped as object. Removing a handler unadvises the first matching sink, and the last removal or
 * Dispose releases the connection point, with every change made under the provider lock.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
    // class SinkHelper
    // Sinks defined events

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumChamber2Events_SinkHelper : IVacuumChamber2Events
    {
        // event IVacuumChamber2Events::StateChanged
        public IVacuumChamber2Events_StateChangedEventHandler m_StateChangedDelegate;
        // event IVacuumChamber2Events::PressureChanged
        public IVacuumChamber2Events_PressureChangedEventHandler m_PressureChangedDelegate;
        /// <summary>
        /// Forwards the chamber state; does nothing on sinks created for the pressure event.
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
        /// The pressure argument is an object and is passed on unchanged, with no conversion here.
        /// </summary>
        public void PressureChanged(object val)
        {
            if (m_PressureChangedDelegate != null)
            {
                m_PressureChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Internal constructor; the provider assigns the cookie and a single delegate right after
        /// Advise.
        /// </summary>
        internal IVacuumChamber2Events_SinkHelper()
        {
            m_dwCookie = 0;
            m_StateChangedDelegate = null;
            m_PressureChangedDelegate = null;
        }
        /// <summary>
        /// Advise cookie, needed again to Unadvise this sink.
        /// </summary>
        public int m_dwCookie;
    }


    // class EventProvider
    // Source object that implements a standard connection point interface
    // and controlling advising and unadvising on the IConnectionPoint interface

    internal sealed partial class IVacuumChamber2Events_EventProvider : IVacuumChamber2Events_Event, IDisposable
    {
        // Create a new ConnectionPoint
        // Add a new SinkHelper
        public void add_StateChanged(IVacuumChamber2Events_StateChangedEventHandler handler)
        {
            // Locking the provider keeps Init, Advise and the list update atomic with respect to
            // removes and Dispose.
            lock (this)
            {
                // Null on first use and after the last removal or Dispose, which makes a later add
                // reconnect.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Each call makes a new sink and a new COM connection, so duplicates are allowed.
                IVacuumChamber2Events_SinkHelper aSinkHelper = new IVacuumChamber2Events_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_StateChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_StateChanged(IVacuumChamber2Events_StateChangedEventHandler handler)
        {
            lock (this)
            {
                // Delegate already removed so return
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                // The count is captured once; safe because the loop stops after one removal.
                int aSinkHelpersCount = this.m_aEventSinkHelpers.Count;
                int aCalls = 0;
                while (aCalls < aSinkHelpersCount)
                {
                    IVacuumChamber2Events_SinkHelper tempHelper = (IVacuumChamber2Events_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    // Skips sinks of the pressure event, whose state delegate is null; delegates
                    // match by target and method.
                    if ((tempHelper.m_StateChangedDelegate != null) && (handler.Equals(tempHelper.m_StateChangedDelegate)))
                    {
                        // Only the first match is removed and unadvised; a second copy of the same
                        // handler stays connected.
                        this.m_aEventSinkHelpers.RemoveAt(aCalls);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // Count from before RemoveAt: 1 means the list is now empty, so the
                        // connection is released and both fields are set to null.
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
        public void add_PressureChanged(IVacuumChamber2Events_PressureChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IVacuumChamber2Events_SinkHelper aSinkHelper = new IVacuumChamber2Events_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_PressureChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_PressureChanged(IVacuumChamber2Events_PressureChangedEventHandler handler)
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
                    IVacuumChamber2Events_SinkHelper tempHelper = (IVacuumChamber2Events_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    // Mirrors the state-event match, checking the pressure delegate instead.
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
        /// Sends += and -= on IVacuumChamber2Events_Event to the add_ and remove_ methods.
        /// </summary>
        event IVacuumChamber2Events_StateChangedEventHandler IVacuumChamber2Events_Event.StateChanged
        {
            add { this.add_StateChanged(value); }
            remove { this.remove_StateChanged(value); }
        }

        event IVacuumChamber2Events_PressureChangedEventHandler IVacuumChamber2Events_Event.PressureChanged
        {
            add { this.add_PressureChanged(value); }
            remove { this.remove_PressureChanged(value); }
        }

        /// <summary>
        /// Weak, so the provider does not hold the container alive; Init needs the target to still
        /// exist.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// Sinks for both events in subscription order; null whenever the connection point is null.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The byte array forms the interface ID passed to FindConnectionPoint to choose the
            // event connection point.
            Guid tempGuid = new Guid(new byte[] { 0x15, 0xed, 0x2a, 0xfe, 0x86, 0x7c, 0x47, 0x4e, 0xaa, 0xe2, 0xd3, 0x76, 0xef, 0x40, 0x84, 0x6b });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public IVacuumChamber2Events_EventProvider(object container)
        {
            // Casting to IConnectionPointContainer throws InvalidCastException if the container
            // lacks that interface.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                // With no connection point there is nothing to unadvise, so a second Dispose only
                // suppresses finalization.
                if (this.m_ConnectionPoint != null)
                {
                    // Unadvises each remaining sink, then releases the connection point; a later
                    // add calls Init again.
                    foreach (IVacuumChamber2Events_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
