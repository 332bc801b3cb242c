/*
 * Bridges a COM connection point to .NET delegates for two events, each carrying a double. The
 * provider holds only a weak reference to the COM connection-point container. On the first add it
 * looks up the connection point and starts a list of sink helpers. Each add creates one sink,
 * advises it, and stores the returned cookie and the handler; when the COM source calls an event
 * method on a sink, the sink invokes its stored delegate. Removing the last sink, or disposing,
 * unadvises and releases the connection point, so a later add looks it up again; add, remove and
 * Dispose all lock on the provider instance.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Clr = System.Runtime.InteropServices.ComTypes;
using System.Diagnostics.CodeAnalysis;
using IOMPrototypeRCW;

namespace IOMPrototypeRCW
{
    /// <summary>
    /// Names the dispatch IDs 1 and 2 that the event interface below assigns to its two methods.
    /// </summary>
    public enum IFieldEmissionSourcePrototypeEventIds
    {
        //dispIds for _IFieldEmissionSourcePrototypeEventsEvents
        dispid_IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensity = 1,
        dispid_IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompleted = 2,
    }

    [SuppressMessage("Microsoft.Documentation", "CA1200:AvoidCommentsThatRepeatCode", Justification = "Proxy generated due to not using IOM Core.")]
    [SuppressMessage("Microsoft.Usage", "CA2213:DisposableFieldsShouldBeDisposed", Justification = "Proxy generated due to not using IOM Core.")]
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Proxy generated due to not using IOM Core.")]
    [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
    internal sealed partial class _IFieldEmissionSourcePrototypeEvents_EventProvider : _IFieldEmissionSourcePrototypeEvents_Event, IDisposable
    {
        /// <summary>
        /// Held weakly, so the provider alone does not keep the COM container alive; Init casts its
        /// Target and calls it, so the container must still be reachable when the first handler is
        /// added.
        /// </summary>
        private System.WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per added handler, in add order; null until Init runs, and set back to
        /// null when the last sink is removed or on Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null means not connected: the add methods call Init when they see null, and removing the
        /// last sink or Dispose releases it and returns it to null.
        /// </summary>
        private Clr.IConnectionPoint m_ConnectionPoint;
        //Call IConnectionPointContainer.FindConnectionPoint() to find the connection point.
        //Called when the first subscription to an event is made.
        private void Init()
        {
            Clr.IConnectionPoint retConnectionPoint = null;
            // The 16 bytes below form the outgoing interface ID passed to FindConnectionPoint.
            byte[] rgb = new byte[16];
            rgb[0] = 49;
            rgb[1] = 150;
            rgb[2] = 79;
            rgb[3] = 122;
            rgb[4] = 75;
            rgb[5] = 109;
            rgb[6] = 35;
            rgb[7] = 65;
            rgb[8] = 153;
            rgb[9] = 234;
            rgb[10] = 154;
            rgb[11] = 32;
            rgb[12] = 1;
            rgb[13] = 220;
            rgb[14] = 166;
            rgb[15] = 133;
            Guid interfaceId = new Guid(rgb);

            (((Clr.IConnectionPointContainer)(this.m_wkConnectionPointContainer.Target))).FindConnectionPoint(ref interfaceId,out retConnectionPoint);

            // Init overwrites both fields, which is only done while m_ConnectionPoint is null; in
            // every such state the sink list is null too, so no live sink is lost.
            this.m_ConnectionPoint = retConnectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
            return;
        }

        /// <summary>
        /// Subscription is per handler: each call gets its own sink and its own Advise cookie, so
        /// adding the same delegate twice makes two sinks and two cookies.
        /// </summary>
        public void add_BeginMaximizeGunlensIntensity(_IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensityEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                // Enter with the ref flag sets lockTaken only once the lock is held, so the
                // finally block exits only a lock this call owns.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IFieldEmissionSourcePrototypeEvents_SinkHelper sinkHelper = new _IFieldEmissionSourcePrototypeEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the sink is stored; if it throws, nothing is added to the
                // list, though on a first add the connection point found by Init stays set.
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                // The delegate is set after Advise returns, so an event fired during Advise
                // reaches a sink whose delegate is still null, and the sink's null check drops it.
                sinkHelper.m_BeginMaximizeGunlensIntensityDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Removes only the first sink whose delegate for this event equals handler (same target
        /// and method); a handler never added, or null, leaves everything unchanged.
        /// </summary>
        public void remove_BeginMaximizeGunlensIntensity(_IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensityEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Null before the first add or after the last removal or Dispose, leaving nothing
                // to unadvise.
                if (this.m_aEventSinkHelpers == null) { return; }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IFieldEmissionSourcePrototypeEvents_SinkHelper sinkHelper = (_IFieldEmissionSourcePrototypeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Sinks added for the other event keep this slot null, so they are skipped
                        // here.
                        if (sinkHelper.m_BeginMaximizeGunlensIntensityDelegate != null && sinkHelper.m_BeginMaximizeGunlensIntensityDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // count was read before RemoveAt, so count > 1 means other sinks of
                            // either event remain and the connection stays open. For example, with
                            // two sinks, removing one sees count 2 and breaks; removing the other
                            // then sees count 1 and releases.
                            if (count > 1)
                            {
                                break;
                            }
                            // Releasing the connection point and nulling both fields makes the
                            // next add call Init again.
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same steps as add_BeginMaximizeGunlensIntensity, but the handler goes into the sink's
        /// completed-event slot, so that sink forwards only MaximizeGunlensIntensityCompleted.
        /// </summary>
        public void add_MaximizeGunlensIntensityCompleted(_IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompletedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IFieldEmissionSourcePrototypeEvents_SinkHelper sinkHelper = new _IFieldEmissionSourcePrototypeEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(sinkHelper, out cookie);
                sinkHelper.m_dwCookie = cookie;
                sinkHelper.m_MaximizeGunlensIntensityCompletedDelegate = handler;
                this.m_aEventSinkHelpers.Add(sinkHelper);
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Mirrors remove_BeginMaximizeGunlensIntensity, matching on the completed-event delegate
        /// instead.
        /// </summary>
        public void remove_MaximizeGunlensIntensityCompleted(_IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompletedEventHandler handler)
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if (this.m_aEventSinkHelpers == null) { return; }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IFieldEmissionSourcePrototypeEvents_SinkHelper sinkHelper = (_IFieldEmissionSourcePrototypeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                        // Sinks added for BeginMaximizeGunlensIntensity never match, because this
                        // slot stays null in them.
                        if (sinkHelper.m_MaximizeGunlensIntensityCompletedDelegate != null && sinkHelper.m_MaximizeGunlensIntensityCompletedDelegate.Equals(handler))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if (count > 1)
                            {
                                // Other sinks still use the connection, so it is kept.
                                break;
                            }
                            Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        //Constructor.
        public _IFieldEmissionSourcePrototypeEvents_EventProvider(Object container)
        {
            (this.m_wkConnectionPointContainer) = new System.WeakReference
                ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container, false);
            return;
        }

        /// <summary>
        /// Drops any remaining connections, releases the connection point and suppresses finalization.
        /// </summary>
        public void Dispose()
        {
            bool lockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // When nothing was ever added, or everything was already removed, the connection
                // point is null and this whole block is skipped.
                if (this.m_ConnectionPoint != null)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            _IFieldEmissionSourcePrototypeEvents_SinkHelper sinkHelper = (_IFieldEmissionSourcePrototypeEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Every remaining sink, whichever event it carries, is unadvised by
                            // its own cookie before the shared connection point is released.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                        }
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    this.m_aEventSinkHelpers = null;
                }
            }
            finally
            {
                if (lockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Runs outside the lock; a second Dispose finds m_ConnectionPoint null and only
            // repeats this call.
            GC.SuppressFinalize(this);
        }
    }
}

namespace IOMPrototypeRCW
{
    /// <summary>
    /// Both handler types receive the double that the COM source passes to the matching event
    /// method.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensityEventHandler([param: In] double gunlensValue);
    [ComVisible(false)]
    public delegate void _IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompletedEventHandler([param: In] double gunlensValue);
    /// <summary>
    /// The COM source calls these methods on each advised sink through IDispatch, using the DispIds
    /// 1 and 2.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("7A4F9631-6D4B-4123-99EA-9A2001DCA685")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    public interface _IFieldEmissionSourcePrototypeEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void BeginMaximizeGunlensIntensity([In] double gunlensValue);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void MaximizeGunlensIntensityCompleted([In] double gunlensValue);
    }

    /// <summary>
    /// Carry the same DispId values 1 and 2 as the interface methods, under hidden enum names.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _tagIFieldEmissionSourcePrototypeEventIds
    {
        dispid_IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensity = 1,
        dispid_IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompleted = 2
    }

    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public enum _IFieldEmissionSourcePrototypeEventIds
    {
        dispid_IFieldEmissionSourcePrototypeEvents_BeginMaximizeGunlensIntensity = 1,
        dispid_IFieldEmissionSourcePrototypeEvents_MaximizeGunlensIntensityCompleted = 2
    }
}
