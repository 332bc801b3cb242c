/*
 * Connects .NET handlers to a COM object's IControlItemFloatEvents connection point. The
 * constructor keeps the source as an IConnectionPointContainer. The first add_ call runs Init,
 * which looks up the connection point and creates the list of sink helpers. Each add_ call makes
 * its own sink helper, advises it on the connection point and records the returned cookie, so
 * every subscription is a separate COM connection. Each remove_ call unadvises the first helper
 * holding an equal delegate. Removing the last helper, or calling Dispose, releases the connection
 * point, so a later add_ starts over through Init; all of this state is changed under lock(this).
 */
namespace Rendario.XT.Instrument.gen {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

// Event interface Rendario.XT.Instrument.gen.IControlItemFloatEvents
    sealed internal partial class IControlItemFloatEvents_EventProvider : IControlItemFloatEvents_Event, IDisposable
    {
        /// <summary>
        /// Source object, cast once in the constructor; Init queries it for the connection point
        /// whenever an add_ finds m_ConnectionPoint null.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sink helpers currently advised, one per subscription. It is null before the first add_
        /// and after the last remove_ or Dispose, and each remove_ tests for that null to return
        /// early.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;

        /// <summary>
        /// Connection point found by Init; null means no live connection, and every add_ checks it
        /// to decide whether Init must run first.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Called only under the lock, from an add_ method, when m_ConnectionPoint is null. It
        /// replaces the helper list with an empty one, which fits that state because removal and
        /// Dispose clear both fields together.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pCP = null;

            // IID of the outgoing event interface, built from a fixed 16-byte array and passed by
            // ref because the FindConnectionPoint signature requires it.
            Guid tmp = new Guid(new byte[] { 0x2d, 0x3a, 0x3b, 0x6b, 0xb8, 0x91, 0xa5, 0x44, 0xbf, 0x3f, 0x1a, 0x55, 0x23, 0x36, 0x4d, 0xfd });

            // FindConnectionPoint in the ComTypes declaration returns void, so a failing HRESULT
            // surfaces as an exception and the two fields below stay unchanged.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            this.m_ConnectionPoint = pCP;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

    #region IControlItemFloatEvents_Event Member

        /// <summary>
        /// Subscribes by creating a new sink helper per handler. Adding the same handler twice
        /// advises two helpers, so the source calls it twice per event and two remove_OnFinished
        /// calls are needed to undo it.
        /// </summary>
        public void add_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler handler)
        {
            lock(this)
            {
                // Connects lazily on first use, and again after the last handler was removed or
                // Dispose ran, since both set m_ConnectionPoint back to null.
                if (this.m_ConnectionPoint==null) Init();

                // Only the OnFinished delegate is assigned on this helper; each remove_ method
                // matches helpers on its own delegate field.
                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                // Advise hands the helper to the COM source and returns the cookie that identifies
                // this connection; Unadvise later needs exactly that cookie, so it is stored on
                // the helper.
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnFinishedDelegate = handler;
                // Appended only after Advise has returned, so a throwing Advise leaves no
                // unconnected helper in the list.
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Finds the first helper whose OnFinished delegate equals handler (same method and same
        /// target), unadvises it and drops it. An unknown handler, or a provider with no
        /// subscriptions, changes nothing.
        /// </summary>
        public void remove_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler handler)
        {
            lock(this)
            {
                // A null list means nothing is subscribed, either because no add_ has run or
                // because everything was already removed or disposed, so there is nothing to
                // unadvise.
                if (this.m_aEventSinkHelpers == null) return;

                // Count is taken before any removal; this works because the loop breaks right
                // after its single RemoveAt, and the captured value also tells whether the removed
                // helper was the last one.
                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    // The null check passes over helpers that carry no OnFinished delegate.
                    if (oSinkHelper.m_OnFinishedDelegate!=null && oSinkHelper.m_OnFinishedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        // Unadvise with the stored cookie ends only this COM connection; the other
                        // helpers' connections stay in place.
                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        // Example: with two subscriptions cnt is 2, so after one is removed the
                        // loop breaks and the connection point stays for the other. With cnt 1 the
                        // removed helper was the last, and teardown follows.
                        if (cnt > 1) break;

                        // With no helpers left, the connection point is released and both fields
                        // are nulled, returning the provider to its initial state so the next add_
                        // calls Init again.
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as add_OnFinished for OnControllableChanged: lazy Init, then one
        /// new advised helper per call with its cookie and delegate stored, appended under the
        /// lock.
        /// </summary>
        public void add_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnControllableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first helper whose OnControllableChanged delegate equals handler; the
        /// connection point is released only when that helper was the sole entry (cnt 1) in the
        /// list.
        /// </summary>
        public void remove_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnControllableChangedDelegate!=null && oSinkHelper.m_OnControllableChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes an OnAbortableChanged handler through its own advised sink helper; the helper
        /// list and the connection point are shared with every other event of this provider.
        /// </summary>
        public void add_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnAbortableChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Mirror of add_OnAbortableChanged: unadvises one matching helper by its cookie. If the
        /// list held only that helper, it also releases the connection point and clears the list.
        /// </summary>
        public void remove_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnAbortableChangedDelegate!=null && oSinkHelper.m_OnAbortableChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OnValueChanged subscription. All events share one connection point, so the first add_ of
        /// any event triggers Init and later adds of any event reuse it.
        /// </summary>
        public void add_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Matching uses only the OnValueChanged field, so a helper advised for another event is
        /// never removed here.
        /// </summary>
        public void remove_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnValueChangedDelegate!=null && oSinkHelper.m_OnValueChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OnTargetValueChanged subscription; a repeated add_ of the same handler creates a second
        /// connection rather than being ignored.
        /// </summary>
        public void add_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnTargetValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes one OnTargetValueChanged subscription per call; if the handler was added n
        /// times, n calls are needed before its events stop.
        /// </summary>
        public void remove_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnTargetValueChangedDelegate!=null && oSinkHelper.m_OnTargetValueChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OnMeasuredValueChanged subscription, following the shared order: Init if needed, Advise,
        /// store the cookie and delegate, then append.
        /// </summary>
        public void add_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnMeasuredValueChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// The count used for the last-helper test spans all event types, so removing a
        /// measured-value handler leaves the connection open while helpers for any other event
        /// remain.
        /// </summary>
        public void remove_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnMeasuredValueChangedDelegate!=null && oSinkHelper.m_OnMeasuredValueChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OnLogicalLimitsChanged subscription. Like every add_ and remove_, it runs under
        /// lock(this), so the list and the connection point change from one thread at a time.
        /// </summary>
        public void add_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnLogicalLimitsChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Removes the first OnLogicalLimitsChanged helper equal to handler, and returns at once
        /// when the list is null.
        /// </summary>
        public void remove_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnLogicalLimitsChangedDelegate!=null && oSinkHelper.m_OnLogicalLimitsChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Subscribes the _OnHysteresisChanged event, whose name and handler type start with an
        /// underscore; it is wired exactly like the other events.
        /// </summary>
        public void add__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m__OnHysteresisChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Counterpart of add__OnHysteresisChanged: matches on m__OnHysteresisChangedDelegate and
        /// tears down the connection point only when its helper was the last one.
        /// </summary>
        public void remove__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m__OnHysteresisChangedDelegate!=null && oSinkHelper.m__OnHysteresisChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// OnError subscription through a newly advised sink helper and its cookie.
        /// </summary>
        public void add_OnError(IControlItemFloatEvents_OnErrorEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m_OnErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one OnError handler; the helper's cookie identifies which COM connection
        /// Unadvise ends.
        /// </summary>
        public void remove_OnError(IControlItemFloatEvents_OnErrorEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m_OnErrorDelegate!=null && oSinkHelper.m_OnErrorDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// _OnSynchronizedChanged subscription, with the same lazy Init and per-handler Advise as
        /// the other add_ methods.
        /// </summary>
        public void add__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m__OnSynchronizedChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one _OnSynchronizedChanged handler; with cnt 1 it also releases the
        /// connection point and nulls the list.
        /// </summary>
        public void remove__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m__OnSynchronizedChangedDelegate!=null && oSinkHelper.m__OnSynchronizedChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// _OnSensitivityChanged subscription, appended to the shared helper list after Advise
        /// succeeds.
        /// </summary>
        public void add__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_ConnectionPoint==null) Init();

                IControlItemFloatEvents_SinkHelper oSinkHelper = new IControlItemFloatEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(oSinkHelper, out cookie);
                oSinkHelper.m_dwCookie = cookie;
                oSinkHelper.m__OnSensitivityChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(oSinkHelper);
            }
        }

        /// <summary>
        /// Unsubscribes one _OnSensitivityChanged handler, leaving the connection open unless its
        /// helper was the only one.
        /// </summary>
        public void remove__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler handler)
        {
            lock(this)
            {
                if (this.m_aEventSinkHelpers == null) return;

                int cnt = this.m_aEventSinkHelpers.Count;

                for (int i = 0; i < cnt; i++)
                {
                    IControlItemFloatEvents_SinkHelper oSinkHelper = (IControlItemFloatEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                    if (oSinkHelper.m__OnSensitivityChangedDelegate!=null && oSinkHelper.m__OnSensitivityChangedDelegate.Equals(handler))
                    {
                        this.m_aEventSinkHelpers.RemoveAt(i);

                        m_ConnectionPoint.Unadvise(oSinkHelper.m_dwCookie);

                        if (cnt > 1) break;

                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        this.m_aEventSinkHelpers = null;
                        break;
                    }
                }
            }
        }

    #endregion

        #region IDisposable Member

        /// <summary>
        /// The cast happens here, so a reference that is not an IConnectionPointContainer fails
        /// with InvalidCastException at construction. No connection is made until the first add_.
        /// </summary>
        public IControlItemFloatEvents_EventProvider(Object reference)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)reference;
        }

        /// <summary>
        /// Unadvises every remaining helper and releases the connection point. A second call, or a
        /// call before any add_, finds m_ConnectionPoint null and does nothing inside the lock,
        /// while a later add_ would run Init and connect again.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // The list is non-null whenever m_ConnectionPoint is, because Init sets both
                    // and every teardown path clears both together.
                    foreach (IControlItemFloatEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs on every call, outside the lock and whether or not a connection existed,
            // telling the GC not to finalize this object.
            System.GC.SuppressFinalize(this);
        }

        #endregion
    }

}
