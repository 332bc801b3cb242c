/*
 * Exposes .NET events for a COM object's IControlItemBooleanEvents connection point by giving each
 * subscribed handler its own sink helper, advised separately. The constructor only stores the
 * object as an IConnectionPointContainer. The first add calls Init, which looks up the connection
 * point and creates the shared helper list. Each add advises a new helper and keeps its cookie.
 * Each remove unadvises the first helper holding an equal delegate. When the last helper goes, or
 * on Dispose, the connection point is released and both fields are nulled, so the next add starts
 * again through Init. Accessors and Dispose lock on this instance.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    using System;

    internal sealed partial class IControlItemBooleanEvents_EventProvider : IControlItemBooleanEvents_Event, IDisposable
    {
        /// <summary>
        /// Kept for the object's lifetime: Init reads it whenever the connection point must be
        /// found again, and neither the remove accessors nor Dispose release or clear it.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per subscribed handler across all seven events, in the order they
        /// were added; it is null until the first add and again after the last remove or Dispose.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Acts as the connected flag: add accessors call Init whenever it is null, and it is
        /// nulled together with the helper list.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Each add accessor calls this under the lock when m_ConnectionPoint is null; it replaces
        /// the helper list with a new empty one.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
            // The interface ID of the event interface whose connection point is wanted; it must
            // match an outgoing interface the COM object exposes, or no connection point is found.
            System.Guid tmpUUID = new System.Guid(new byte[] { 0x4B, 0xF3, 0x02, 0x91, 0xF3, 0x41, 0xA3, 0x46, 0xAB, 0x95, 0x88, 0x1A, 0xB8, 0x3E, 0x82, 0xFF });
            // If this call throws, the field assignment below never runs and m_ConnectionPoint
            // stays null, so the finally block releases the lock and the next add retries Init.
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpUUID, out tempConnectionPoint);
            this.m_ConnectionPoint = tempConnectionPoint;
            // Created after the connection point is stored, so a list exists whenever
            // m_ConnectionPoint is non-null.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        /// <summary>
        /// Subscriptions go through the COM connection point rather than a delegate field: each add
        /// is its own Advise call, so adding the same handler twice creates two connections and
        /// needs two removes.
        /// </summary>
        public event IControlItemBooleanEvents_OnFinishedEventHandler OnFinished
        {
            // Add a new event handler that listens to the OnFinished event.
            add
            {
                // Locks on this instance, the same monitor the lock statement in Dispose takes, so
                // adds, removes and Dispose never interleave.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // The first add, or the first add after the last handler was removed or
                    // Dispose ran, looks up the connection point again.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    // A fresh helper per handler; only its OnFinished delegate field is set here.
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    // Advise hands the helper to the COM object and returns a cookie for this one
                    // connection; if it throws, the helper is never added to the list.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    // Stored on the helper because Unadvise, in the remove accessor and in
                    // Dispose, needs this exact cookie.
                    helper.m_dwCookie = cookie;
                    // The remove accessor later finds this helper by comparing this field with the
                    // handler it is given.
                    helper.m_OnFinishedDelegate = value;
                    // Add order matters: remove scans from index 0, so among helpers holding equal
                    // delegates the earliest added is unadvised first.
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the OnFinished event.
            remove
            {
                // Same monitor as the add accessors and Dispose.
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Null before any add and after the last remove or Dispose; removing then does
                    // nothing.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        // count is read once and not updated after RemoveAt, so the later test
                        // count <= 1 means the removed helper was the last one in the list.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        // An empty list skips the do-while, whose body would otherwise run once
                        // with no item at index 0.
                        if ((0 < count))
                        {
                            do
                            {
                                // The list is shared by all seven events, so the scan matches only
                                // helpers whose OnFinished field equals the handler being removed.
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                // Delegate Equals compares target and method, so a new delegate
                                // built from the same method on the same object matches. Example:
                                // list [h1(A), h2(B)], remove B: index 0 fails, index 1 matches.
                                if (((helper.m_OnFinishedDelegate != null)
                                            && (helper.m_OnFinishedDelegate.Equals(value) == true)))
                                {
                                    // RemoveAt shifts later helpers down one index; the break
                                    // below ends the scan at once, so the shifted positions are
                                    // never read.
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Ends this helper's connection using the cookie Advise
                                    // returned.
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Uses the size before RemoveAt: with [h1], count is 1, the
                                    // list is now empty and the connection point is released; with
                                    // [h1, h2], count is 2 and the connection point stays for h2.
                                    if ((count <= 1))
                                    {
                                        // Drops the wrapper's reference to the connection point;
                                        // nulling the field next keeps the released object from
                                        // being used, and the next add gets a new one through
                                        // Init.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    // One matching helper is removed per call, so a handler added
                                    // twice needs two removes.
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Same pattern as OnFinished, keyed on the helper's m_OnControllableChangedDelegate field;
        /// helpers for every event share one list and one connection point.
        /// </summary>
        public event IControlItemBooleanEvents_OnControllableChangedEventHandler OnControllableChanged
        {
            // Add a new event handler that listens to the OnControllableChanged event.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Init runs here only if no connection point is held, whichever event's add
                    // triggered the previous Init.
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // Only this field is set, so this accessor's remove counterpart can match the
                    // helper by it.
                    helper.m_OnControllableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the OnControllableChanged event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // Tests the list rather than m_ConnectionPoint; both are nulled together, so
                    // either test gives the same answer.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnControllableChangedDelegate != null)
                                            && (helper.m_OnControllableChangedDelegate.Equals(value) == true)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // Since one connection point serves all events, removing the
                                    // last OnControllableChanged handler releases it only if no
                                    // handler for any other event remains in the list.
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnAbortableChanged repeats the pattern with m_OnAbortableChangedDelegate; adding a
        /// handler after all others were removed reconnects through Init.
        /// </summary>
        public event IControlItemBooleanEvents_OnAbortableChangedEventHandler OnAbortableChanged
        {
            // Add a new event handler that listens to the OnAbortableChanged event.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    // This delegate field is what tells this helper apart from helpers of other
                    // events in the shared list.
                    helper.m_OnAbortableChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the OnAbortableChanged event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnAbortableChangedDelegate != null)
                                            && (helper.m_OnAbortableChangedDelegate.Equals(value) == true)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // count counts helpers of every event, so an
                                    // OnAbortableChanged remove releases the connection point only
                                    // when it empties the whole list.
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnValueChanged follows the same add and remove steps, storing its handler in
        /// m_OnValueChangedDelegate.
        /// </summary>
        public event IControlItemBooleanEvents_OnValueChangedEventHandler OnValueChanged
        {
            // Add a new event handler that listens to the OnValueChanged event.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    // Each subscription is one COM connection: three OnValueChanged handlers plus
                    // one OnError handler give four Advise calls and four cookies on the same
                    // connection point.
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the OnValueChanged event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnValueChangedDelegate != null)
                                            && (helper.m_OnValueChangedDelegate.Equals(value) == true)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    // With handlers for two different events subscribed, count is
                                    // 2 here, so removing this one keeps the connection point for
                                    // the other.
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnTargetValueChanged uses m_OnTargetValueChangedDelegate; its remove matches only
        /// helpers whose field equals the given handler.
        /// </summary>
        public event IControlItemBooleanEvents_OnTargetValueChangedEventHandler OnTargetValueChanged
        {
            // Add a new event handler that listens to the OnTargetValueChanged event.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnTargetValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the OnTargetValueChanged event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnTargetValueChangedDelegate != null)
                                            && (helper.m_OnTargetValueChangedDelegate.Equals(value) == true)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    // Unadvise uses the cookie stored on the matched helper, so
                                    // exactly this subscription's connection is ended.
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// OnError uses m_OnErrorDelegate with the same add, remove and release steps.
        /// </summary>
        public event IControlItemBooleanEvents_OnErrorEventHandler OnError
        {
            // Add a new event handler that listens to the OnError event.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m_OnErrorDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the OnError event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // After Dispose the list is null, so removing an OnError handler then does
                    // nothing.
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m_OnErrorDelegate != null)
                                            && (helper.m_OnErrorDelegate.Equals(value) == true)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// _OnSynchronizedChanged uses the helper field m__OnSynchronizedChangedDelegate with the
        /// same add, remove and release steps.
        /// </summary>
        public event IControlItemBooleanEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged
        {
            // Add a new event handler that listens to the _OnSynchronizedChanged event.
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_ConnectionPoint == null))
                    {
                        this.Init();
                    }
                    IControlItemBooleanEvents_SinkHelper helper = new IControlItemBooleanEvents_SinkHelper();
                    int cookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out cookie);
                    helper.m_dwCookie = cookie;
                    helper.m__OnSynchronizedChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }

            // Remove an existing event handler that listens to the _OnSynchronizedChanged event.
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if ((this.m_aEventSinkHelpers != null))
                    {
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        if ((0 < count))
                        {
                            do
                            {
                                IControlItemBooleanEvents_SinkHelper helper = ((IControlItemBooleanEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                                if (((helper.m__OnSynchronizedChangedDelegate != null)
                                            && (helper.m__OnSynchronizedChangedDelegate.Equals(value) == true)))
                                {
                                    this.m_aEventSinkHelpers.RemoveAt(index);
                                    this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                    if ((count <= 1))
                                    {
                                        // Reached only when this remove emptied the list, as in
                                        // every other remove accessor.
                                        System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                        this.m_ConnectionPoint = null;
                                        this.m_aEventSinkHelpers = null;
                                    }
                                    break;
                                }
                                index = (index + 1);
                            }
                            while ((index < count));
                        }
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Only stores the object; no COM call happens until the first handler is added, so a
        /// missing connection point is not detected here.
        /// </summary>
        public IControlItemBooleanEvents_EventProvider(object objectWithConnectionPoints)
        {
            // The cast throws InvalidCastException if the object does not implement
            // IConnectionPointContainer.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(objectWithConnectionPoints));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Same monitor as the event accessors, so Dispose waits for any add or remove in
            // progress.
            lock (this)
            {
                // A null connection point means nothing is advised, so a second Dispose, or one
                // with no handlers ever added, goes straight to SuppressFinalize.
                if (m_ConnectionPoint != null)
                {
                    // Unadvises with each helper's own cookie; helpers are not removed one by one
                    // because the whole list is dropped below.
                    foreach (IControlItemBooleanEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    // The container in m_ConnectionPointContainer is not released, so adding a
                    // handler after Dispose runs Init and connects again.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs whether or not anything was connected.
            System.GC.SuppressFinalize(this);
        }
    }
}
