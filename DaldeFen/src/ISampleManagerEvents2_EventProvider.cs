/*
 * Connects .NET event subscriptions to a COM connection point. Each add_ method looks up the
 * connection point on first use, from a COM object that is held only weakly. It then creates a new
 * sink helper, registers it with Advise and keeps the returned cookie next to the handler in one
 * list shared by every event. Each remove_ method scans that list for the first helper whose field
 * for its own event equals the given handler, unregisters it with Unadvise and, if it was the last
 * entry, releases the connection point so the next add starts over through Init. Dispose unadvises
 * every remaining helper and resets the same state, and subscribe, unsubscribe and Dispose all
 * serialize on the monitor of this instance.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Runtime.InteropServices;
using RenleFen;

namespace DaldeFen
{
    internal sealed partial class ISampleManagerEvents2_EventProvider : ISampleManagerEvents2_Event, IDisposable
    {
        /// <summary>
        /// Weak handle to the object passed to the constructor, viewed as a connection point
        /// container; being weak, it does not by itself keep that object alive, and Init reads its
        /// Target each time a connection point has to be looked up.
        /// </summary>
        private WeakReference m_wkConnectionPointContainer;
        /// <summary>
        /// One sink helper per successful subscription, with all event kinds mixed in the same
        /// list; null before the first add and again after the last remove or Dispose, and set in
        /// step with m_ConnectionPoint by Init.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point returned by Init; null means it has not been looked up yet or was
        /// already released, and every add_ method tests exactly this before calling Init.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Looks up the connection point and starts an empty helper list; callers run it only while
        /// holding the lock and only when m_ConnectionPoint is null, so it never replaces a list
        /// that still holds live helpers.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // Interface ID handed to FindConnectionPoint to choose which connection point of the
            // container is used; it is built from a fixed 16-byte array.
            Guid tmpGUID = new Guid(new byte[] { 0xad, 0x94, 0xdc, 0xb5, 0x76, 0x77, 0x56, 0x4d, 0xa4, 0x57, 0xbb, 0x4d, 0xb7, 0x49, 0x25, 0x88 });
            ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)this.m_wkConnectionPointContainer.Target).FindConnectionPoint(ref tmpGUID, out tempConnectionPoint);
            // The field is assigned only after FindConnectionPoint returns, so if that call
            // throws, m_ConnectionPoint stays null and the next add simply tries Init again.
            this.m_ConnectionPoint = tempConnectionPoint;
            // A fresh list is made here; by the time Init can run again, the last remove or
            // Dispose has already set the old list to null, so no stale helpers are carried over.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribes a handler by giving it its own sink and its own Advise call, so subscribing
        /// the same delegate twice yields two helpers and two cookies in the list.
        /// </summary>
        public void add_OnDockCassetteStateChanged(ISampleManagerEvents2_OnDockCassetteStateChangedEventHandler NewDelegate)
        {
            try
            {
                // Enter sits inside try so the finally always pairs it with Exit; add, remove and
                // Dispose all lock this same instance, so the lazy Init and the list updates never
                // interleave between threads.
                System.Threading.Monitor.Enter(this);

                // Null here means this is the first subscription, or all earlier ones were removed
                // or disposed; only then is the connection point looked up.
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Advise registers the sink with the COM source and hands back the cookie that
                // Unadvise needs later; if it throws, nothing has been added to the list and the
                // finally still releases the lock.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                // The cookie is the only key for unregistering, so it is stored on the helper,
                // where remove and Dispose read it.
                tmpSinkHelper.m_dwCookie = tmpCookie;
                // Only this event's delegate field is assigned; remove_OnDockCassetteStateChanged
                // matches on this field alone.
                tmpSinkHelper.m_OnDockCassetteStateChangedDelegate = NewDelegate;
                // The helper joins the list only after Advise succeeded, so every entry carries a
                // cookie the connection point issued.
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the first helper whose dock field equals OldDelegate; with no match, or
        /// before any add, it changes nothing, and a handler added twice needs two calls to be
        /// fully removed.
        /// </summary>
        public void remove_OnDockCassetteStateChanged(ISampleManagerEvents2_OnDockCassetteStateChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                // A null list means nothing is subscribed, so there is no connection point to
                // touch.
                if (this.m_aEventSinkHelpers != null)
                {
                    // The count is taken before any removal; it is compared below to tell whether
                    // the matched helper was the last one.
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // The null check passes over helpers whose dock field is unset; Equals on
                        // delegates compares target and method, so a delegate created anew from
                        // the same method and object still matches.
                        if (null != tmpSinkHelper.m_OnDockCassetteStateChangedDelegate && tmpSinkHelper.m_OnDockCassetteStateChangedDelegate.Equals(OldDelegate))
                        {
                            // Removing inside the loop works because the break below ends the loop
                            // right after, so no index is skipped or read past the shortened end.
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            // The cookie saved by add tells the connection point which advised
                            // sink to drop.
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // tmpCount is the size before RemoveAt: with two helpers it is 2 and
                            // the connection point stays; when the only remaining helper goes it
                            // is 1 and everything is released.
                            if (tmpCount <= 1)
                            {
                                // Releasing the connection point and nulling both fields puts the
                                // provider back in its initial state, so the next add goes through
                                // Init again.
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first match is removed per call.
                            break;
                        }
                    }
                }
            }
            finally
            {
                // Exit in finally frees the lock even if Unadvise or the release throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same subscription steps as for the dock event, but the handler goes into the undock
        /// field, so only remove_OnUndockCassetteStateChanged will match this helper.
        /// </summary>
        public void add_OnUndockCassetteStateChanged(ISampleManagerEvents2_OnUndockCassetteStateChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Every subscription gets its own Advise; for example three handlers on any mix of
                // events mean three cookies held in the one shared list.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnUndockCassetteStateChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Searches the shared list, where helpers of every event sit together; helpers with an
        /// unset undock field are passed over.
        /// </summary>
        public void remove_OnUndockCassetteStateChanged(ISampleManagerEvents2_OnUndockCassetteStateChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // A dock handler and an undock handler may be the same delegate object,
                        // yet only the helper whose undock field holds it is matched here.
                        if (null != tmpSinkHelper.m_OnUndockCassetteStateChangedDelegate && tmpSinkHelper.m_OnUndockCassetteStateChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The release depends on the whole shared list becoming empty, not on
                            // this event alone; one undock handler plus one progress handler keep
                            // the connection until both are removed.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Subscribes a cassette-in-docker handler through the same lock, lazy Init and Advise
        /// sequence as the other add_ methods.
        /// </summary>
        public void add_OnCassetteInDockerChanged(ISampleManagerEvents2_OnCassetteInDockerChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // If Init ran just above, this is the first Advise on a newly looked-up connection
                // point.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnCassetteInDockerChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one cassette-in-docker subscription; returns without effect when the list is
        /// null or holds no equal delegate in that field.
        /// </summary>
        public void remove_OnCassetteInDockerChanged(ISampleManagerEvents2_OnCassetteInDockerChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // Matching reads only the cassette-in-docker field, so helpers from other
                        // events in the same list never match here.
                        if (null != tmpSinkHelper.m_OnCassetteInDockerChangedDelegate && tmpSinkHelper.m_OnCassetteInDockerChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // For example, with one helper left tmpCount is 1, the list is now
                            // empty, and the connection point is released.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a progress-details handler; Init runs here only if no other subscription currently
        /// holds the connection point.
        /// </summary>
        public void add_OnProgressDetailsChanged(ISampleManagerEvents2_OnProgressDetailsChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // The cookie returned here is unique to this helper and is what remove and Dispose
                // later pass to Unadvise.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnProgressDetailsChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first helper whose progress-details field equals OldDelegate.
        /// </summary>
        public void remove_OnProgressDetailsChanged(ISampleManagerEvents2_OnProgressDetailsChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // Only the progress-details field is compared; a helper made by
                        // add_OnProgressChanged assigns a different field, so the two progress
                        // events do not remove each other's handlers.
                        if (null != tmpSinkHelper.m_OnProgressDetailsChangedDelegate && tmpSinkHelper.m_OnProgressDetailsChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a progress handler with its own sink and cookie, independent of any
        /// progress-details subscription.
        /// </summary>
        public void add_OnProgressChanged(ISampleManagerEvents2_OnProgressChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Advise runs while the lock is held, so a concurrent remove cannot release the
                // connection point between the Init check and this call.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnProgressChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one progress subscription; further equal subscriptions stay registered until
        /// removed by further calls.
        /// </summary>
        public void remove_OnProgressChanged(ISampleManagerEvents2_OnProgressChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // The null test is needed before Equals because helpers for other events
                        // leave this field unassigned.
                        if (null != tmpSinkHelper.m_OnProgressChangedDelegate && tmpSinkHelper.m_OnProgressChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // With three helpers, say, tmpCount is 3 and only this helper is
                            // unadvised; the connection point stays for the other two.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an autoloader-state handler; the lazy Init means no connection point exists until
        /// some add_ method first runs.
        /// </summary>
        public void add_OnAutoloaderStateChanged(ISampleManagerEvents2_OnAutoloaderStateChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Advise is called on m_ConnectionPoint, which the check above guarantees was set
                // either earlier or by Init just now.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_OnAutoloaderStateChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one autoloader-state subscription by delegate equality on that field only.
        /// </summary>
        public void remove_OnAutoloaderStateChanged(ISampleManagerEvents2_OnAutoloaderStateChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        if (null != tmpSinkHelper.m_OnAutoloaderStateChangedDelegate && tmpSinkHelper.m_OnAutoloaderStateChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Releasing ends the provider's hold on the connection point; nulling
                            // both fields keeps the list and connection point empty together.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a leave-cartridge-on-stage handler in its own helper.
        /// </summary>
        public void add_LeaveCartridgeOnStageChanged(ISampleManagerEvents2_LeaveCartridgeOnStageChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // If Advise fails, the new helper is dropped and the list stays as it was.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_LeaveCartridgeOnStageChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one leave-cartridge-on-stage subscription.
        /// </summary>
        public void remove_LeaveCartridgeOnStageChanged(ISampleManagerEvents2_LeaveCartridgeOnStageChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // Helpers whose leave-cartridge field is unset or holds a different
                        // delegate are skipped and the loop moves on.
                        if (null != tmpSinkHelper.m_LeaveCartridgeOnStageChangedDelegate && tmpSinkHelper.m_LeaveCartridgeOnStageChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a handler for the onLastCassetteLoadChanged event, following the same steps as
        /// every other add_ method.
        /// </summary>
        public void add_onLastCassetteLoadChanged(ISampleManagerEvents2_onLastCassetteLoadChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Registration with the COM source comes before storing the handler; both happen
                // under the lock, so remove cannot see a helper without its cookie.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_onLastCassetteLoadChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one onLastCassetteLoadChanged subscription; calling it again with the same
        /// delegate removes the next equal helper, if any.
        /// </summary>
        public void remove_onLastCassetteLoadChanged(ISampleManagerEvents2_onLastCassetteLoadChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // Only the onLastCassetteLoadChanged field is compared.
                        if (null != tmpSinkHelper.m_onLastCassetteLoadChangedDelegate && tmpSinkHelper.m_onLastCassetteLoadChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds an onAsyActionFinished handler with its own sink and cookie.
        /// </summary>
        public void add_onAsyActionFinished(ISampleManagerEvents2_onAsyActionFinishedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Each call to this method adds one more advised sink, even when the delegate is
                // already subscribed.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_onAsyActionFinishedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes the first onAsyActionFinished helper that holds an equal delegate.
        /// </summary>
        public void remove_onAsyActionFinished(ISampleManagerEvents2_onAsyActionFinishedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        // Comparing only this field keeps helpers from the other events in the
                        // shared list untouched.
                        if (null != tmpSinkHelper.m_onAsyActionFinishedDelegate && tmpSinkHelper.m_onAsyActionFinishedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // The check uses the pre-removal count; two remaining helpers give 2
                            // here, so the connection point stays.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a cassette slot map handler.
        /// </summary>
        public void add_CassetteSlotMapChanged(ISampleManagerEvents2_CassetteSlotMapChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // The returned cookie identifies this one sink among all those advised on the
                // connection point.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_CassetteSlotMapChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one cassette slot map subscription.
        /// </summary>
        public void remove_CassetteSlotMapChanged(ISampleManagerEvents2_CassetteSlotMapChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        if (null != tmpSinkHelper.m_CassetteSlotMapChangedDelegate && tmpSinkHelper.m_CassetteSlotMapChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // When this was the last helper of any event, the connection point is
                            // released so a later add has to look it up again.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a stage cartridge origin handler.
        /// </summary>
        public void add_StageCartridgeOriginChanged(ISampleManagerEvents2_StageCartridgeOriginChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // Advise is attempted only after Init succeeded or m_ConnectionPoint was already
                // set.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_StageCartridgeOriginChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one stage cartridge origin subscription; returns quietly when nothing matches.
        /// </summary>
        public void remove_StageCartridgeOriginChanged(ISampleManagerEvents2_StageCartridgeOriginChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        if (null != tmpSinkHelper.m_StageCartridgeOriginChangedDelegate && tmpSinkHelper.m_StageCartridgeOriginChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // Release happens only when the shared list becomes empty, so other
                            // events' subscriptions keep the connection alive.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Adds a stage occupation handler.
        /// </summary>
        public void add_StageOccupationChanged(ISampleManagerEvents2_StageOccupationChangedEventHandler NewDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);

                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }

                ISampleManagerEvents2_SinkHelper tmpSinkHelper = new ISampleManagerEvents2_SinkHelper();
                Int32 tmpCookie = 0;
                // As with the other add_ methods, the lock is held across the Init check, Advise
                // and the list insert.
                this.m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                tmpSinkHelper.m_dwCookie = tmpCookie;
                tmpSinkHelper.m_StageOccupationChangedDelegate = NewDelegate;
                this.m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Removes one stage occupation subscription.
        /// </summary>
        public void remove_StageOccupationChanged(ISampleManagerEvents2_StageOccupationChangedEventHandler OldDelegate)
        {
            try
            {
                System.Threading.Monitor.Enter(this);
                if (this.m_aEventSinkHelpers != null)
                {
                    Int32 tmpCount = this.m_aEventSinkHelpers.Count;

                    for (Int32 idx = 0; idx < tmpCount; idx++)
                    {
                        ISampleManagerEvents2_SinkHelper tmpSinkHelper = (ISampleManagerEvents2_SinkHelper)this.m_aEventSinkHelpers[idx];
                        if (null != tmpSinkHelper.m_StageOccupationChangedDelegate && tmpSinkHelper.m_StageOccupationChangedDelegate.Equals(OldDelegate))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(idx);
                            this.m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // A count of 1 before removal means the list is empty now, so the
                            // connection point and list are reset to null.
                            if (tmpCount <= 1)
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
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Keeps only a weak reference to the passed object; the cast makes an argument that is not
        /// a connection point container fail here with InvalidCastException instead of later in
        /// Init, and no connection point is looked up until the first add.
        /// </summary>
        public ISampleManagerEvents2_EventProvider(Object RCW)
        {
            this.m_wkConnectionPointContainer = new WeakReference((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)RCW, false);
        }

        /// <summary>
        /// Unregisters every remaining helper and releases the connection point; a second call, or
        /// one with nothing subscribed, finds m_ConnectionPoint null and goes straight to
        /// SuppressFinalize.
        /// </summary>
        public void Dispose()
        {
            // lock(this) takes the same monitor that the add_ and remove_ methods take through
            // Monitor.Enter.
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // Each helper's own cookie is handed back; three subscriptions, for example,
                    // mean three Unadvise calls before the single release.
                    foreach (ISampleManagerEvents2_SinkHelper sinkHelper in this.m_aEventSinkHelpers)
                        this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // One release for the connection point from Init, done only after all sinks
                    // have been unadvised.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                    // With both fields null, a later add would go through Init again.
                    this.m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and tells the runtime not to call a finalizer for this object.
            GC.SuppressFinalize(this);
        }
    }
}
