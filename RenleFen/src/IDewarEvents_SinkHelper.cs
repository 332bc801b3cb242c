/*
 * Bridges the COM connection-point events of the Dewar event interface to .NET delegates.
 * IDewarEvents_EventProvider implements the .NET event interface. Each handler added to either
 * event gets a new IDewarEvents_SinkHelper that holds only that delegate. The sink is advised on a
 * connection point that is looked up lazily through the weak-referenced container and kept in a
 * list with its cookie. When the COM side calls a sink method, the sink passes the value to its
 * delegate if one is set. Removing a handler unadvises the first matching sink, and Dispose
 * unadvises all of them, all under a lock on the provider.
 */
using System;
using System.Runtime.InteropServices;

namespace RenleFen
{
    // class SinkHelper
    // Sinks defined events

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IDewarEvents_SinkHelper : IDewarEvents
    {
        // event IDewarEvents::OnRefrigerantLevelChanged
        public IDewarEvents_OnRefrigerantLevelChangedEventHandler m_OnRefrigerantLevelChangedDelegate;
        // event IDewarEvents::OnRefrigerantLevelStatusChanged
        public IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler m_OnRefrigerantLevelStatusChangedDelegate;
        /// <summary>
        /// Reached through the COM sink interface and passes the level value on unchanged; on a
        /// sink created for the status event this delegate stays null, so the call does nothing.
        /// </summary>
        public void OnRefrigerantLevelChanged(double val)
        {
            if (m_OnRefrigerantLevelChangedDelegate != null)
            {
                m_OnRefrigerantLevelChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Same pattern for the status event: only a sink created by
        /// add_OnRefrigerantLevelStatusChanged has this delegate set.
        /// </summary>
        public void OnRefrigerantLevelStatusChanged(enDewarLevelStatus val)
        {
            if (m_OnRefrigerantLevelStatusChangedDelegate != null)
            {
                m_OnRefrigerantLevelStatusChangedDelegate(val);
            }
            return;
        }
        /// <summary>
        /// Internal, so only code in this assembly creates sinks; the provider sets the cookie and
        /// exactly one delegate after Advise returns.
        /// </summary>
        internal IDewarEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnRefrigerantLevelChangedDelegate = null;
            m_OnRefrigerantLevelStatusChangedDelegate = null;
        }
        /// <summary>
        /// Cookie returned by Advise for this sink; the remove methods and Dispose hand it back to
        /// Unadvise.
        /// </summary>
        public int m_dwCookie;
    }


    // class EventProvider
    // Source object that implements a standard connection point interface
    // and controlling advising and unadvising on the IConnectionPoint interface

    internal sealed partial class IDewarEvents_EventProvider : IDewarEvents_Event, IDisposable
    {
        // Create a new ConnectionPoint
        // Add a new SinkHelper
        public void add_OnRefrigerantLevelChanged(IDewarEvents_OnRefrigerantLevelChangedEventHandler handler)
        {
            // Locking the provider serializes adds, removes and Dispose, so Init runs once and the
            // list and connection point always change together.
            lock (this)
            {
                // Null on the first add and again after the last handler is removed or after
                // Dispose, so a later add connects anew.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // Every call advises its own sink, so adding the same handler twice makes two COM
                // connections with two cookies.
                IDewarEvents_SinkHelper aSinkHelper = new IDewarEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnRefrigerantLevelChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_OnRefrigerantLevelChanged(IDewarEvents_OnRefrigerantLevelChangedEventHandler handler)
        {
            lock (this)
            {
                // Delegate already removed so return
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                // The count is read once; it stays correct because the loop breaks right after the
                // single RemoveAt.
                int aSinkHelpersCount = this.m_aEventSinkHelpers.Count;
                int aCalls = 0;
                while (aCalls < aSinkHelpersCount)
                {
                    IDewarEvents_SinkHelper tempHelper = (IDewarEvents_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    // Sinks of the other event have a null delegate here and are skipped; delegate
                    // Equals compares target and method, so a new delegate for the same method and
                    // instance still matches.
                    if ((tempHelper.m_OnRefrigerantLevelChangedDelegate != null) && (handler.Equals(tempHelper.m_OnRefrigerantLevelChangedDelegate)))
                    {
                        // Only the first match is removed: a handler added twice still runs once
                        // per event after one remove.
                        this.m_aEventSinkHelpers.RemoveAt(aCalls);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // Uses the count from before RemoveAt, e.g. count 1 means the list is now
                        // empty, so the connection point is released and the next add calls Init
                        // again.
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
        public void add_OnRefrigerantLevelStatusChanged(IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                IDewarEvents_SinkHelper aSinkHelper = new IDewarEvents_SinkHelper();
                int aCookie = 0;
                this.m_ConnectionPoint.Advise(aSinkHelper, out aCookie);
                aSinkHelper.m_dwCookie = aCookie;
                aSinkHelper.m_OnRefrigerantLevelStatusChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(aSinkHelper);
            }
        }

        // Remove a SinkHelper
        public void remove_OnRefrigerantLevelStatusChanged(IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler handler)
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
                    IDewarEvents_SinkHelper tempHelper = (IDewarEvents_SinkHelper)this.m_aEventSinkHelpers[aCalls];
                    if ((tempHelper.m_OnRefrigerantLevelStatusChangedDelegate != null) && (handler.Equals(tempHelper.m_OnRefrigerantLevelStatusChangedDelegate)))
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
        /// Explicit interface events send += and -= on IDewarEvents_Event to the add_ and remove_
        /// methods above.
        /// </summary>
        event IDewarEvents_OnRefrigerantLevelChangedEventHandler IDewarEvents_Event.OnRefrigerantLevelChanged
        {
            add { this.add_OnRefrigerantLevelChanged(value); }
            remove { this.remove_OnRefrigerantLevelChanged(value); }
        }

        event IDewarEvents_OnRefrigerantLevelStatusChangedEventHandler IDewarEvents_Event.OnRefrigerantLevelStatusChanged
        {
            add { this.add_OnRefrigerantLevelStatusChanged(value); }
            remove { this.remove_OnRefrigerantLevelStatusChanged(value); }
        }

        /// <summary>
        /// A weak reference, so the provider does not keep the container alive; Init needs the
        /// container to still be reachable when it runs.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink per added handler across both events; null before the first add and after the
        /// last remove or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The byte array forms the interface ID that FindConnectionPoint uses to pick the
            // container's event connection point.
            Guid tempGuid = new Guid(new byte[] { 0xf5, 0xd3, 0x6a, 0xe6, 0xbb, 0x4a, 0xe6, 0x4f, 0xa5, 0x68, 0xdc, 0xf7, 0xf6, 0xe9, 0x67, 0xb1 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tempGuid, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // Created together with the connection point, so both are null or both non-null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public IDewarEvents_EventProvider(object container)
        {
            // The cast throws InvalidCastException when the container does not expose
            // IConnectionPointContainer.
            this.m_wkConnectionPointContainer = new System.WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
        }

        public void Dispose()
        {
            lock (this)
            {
                // If nothing is connected, Dispose does nothing but suppress finalization, so
                // calling it twice is harmless.
                if (this.m_ConnectionPoint != null)
                {
                    // Unadvises every remaining sink of both events before releasing the
                    // connection point; a later add would reconnect through Init.
                    foreach (IDewarEvents_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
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
