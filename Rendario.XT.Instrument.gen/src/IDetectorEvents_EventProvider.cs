/*
 * Bridges a COM connection point to three .NET events, so managed handlers can receive detector
 * description, selectable and enabled notifications. Init asks the container passed to the
 * constructor for its connection point, and does so only when the first handler is added. Every
 * add creates its own IDetectorEvents_SinkHelper carrying that one delegate, advises it on the
 * connection point, and keeps it with its cookie in m_aEventSinkHelpers. A remove finds the
 * matching helper and unadvises it; if that was the last helper, it also releases the connection
 * point. All accessors and Dispose lock on this instance, so subscription changes and disposal run
 * one at a time.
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

    internal sealed partial class IDetectorEvents_EventProvider : IDetectorEvents_Event, IDisposable
    {
        // Methods
        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These 16 bytes form the interface ID of the outgoing event interface that
            // FindConnectionPoint looks up on the container.
            Guid riid = new Guid(new byte[] { 
            0xfb, 0xce, 0x7b, 4, 0xc3, 0xa6, 0x55, 0x4b, 0xa5, 0x68, 0x6f, 0x77, 12, 0xea, 0x5f, 0x70
          });
            // The connection point returned here becomes the single point that every sink helper
            // of this provider is advised on.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            // Init runs only while m_ConnectionPoint is null, so each newly found connection point
            // starts with its own empty helper list.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        // Events
        public event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged
        {
            add
            {
                // Takes the same monitor as remove and Dispose (lock(this)), so Init, Advise and
                // the list update cannot interleave with another thread's changes.
                Monitor.Enter(this);
                try
                {
                    // The connection point is null before the first subscription, and again after
                    // the last handler is removed or after Dispose, so Init reconnects on demand.
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    // Each handler gets a separate sink: adding two handlers, even the same
                    // delegate twice, gives two helpers, two Advise calls and two cookies.
                    IDetectorEvents_SinkHelper helper = new IDetectorEvents_SinkHelper();
                    int pdwCookie = 0;
                    // Advise hooks the helper up as a receiver, and from then on the source calls
                    // the helper's IDetectorEvents methods.
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    // The cookie is kept on the helper because Unadvise needs it to detach exactly
                    // this sink later.
                    helper.m_dwCookie = pdwCookie;
                    // Only this delegate is set on the new helper, so its other two callbacks stay
                    // null and ignore their events.
                    helper.m_OnDetectorDescriptionChangedDelegate = value;
                    // Tracking the helper lets remove and Dispose find it and unadvise it.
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
                    // This list is null when nothing is subscribed or after disposal, and removing
                    // a handler then does nothing.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Count is taken before any removal, so count <= 1 below means the list
                        // held only the helper being removed.
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            // With an empty list (count 0), the loop exits at once without
                            // touching the connection point.
                            if (index >= count)
                            {
                                break;
                            }
                            IDetectorEvents_SinkHelper helper = (IDetectorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            // Helpers made for other events have this delegate null and are
                            // skipped, and a null value never matches. Only the first match is
                            // removed, so a delegate added twice needs two removes.
                            if (((helper.m_OnDetectorDescriptionChangedDelegate != null) && helper.m_OnDetectorDescriptionChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Detaches the sink from the COM source using the cookie saved
                                // when it was added.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
                                    // The last helper is gone, so the connection point reference
                                    // is released and both fields are reset, and the next add runs
                                    // Init again. For example, one handler added and then removed
                                    // gives count 1, so this branch runs.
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

        /// <summary>
        /// Uses the same add and remove scheme as OnDetectorDescriptionChanged, but the helper
        /// carries m_OnDetectorSelectableChangedDelegate. All three events share one connection
        /// point and one helper list.
        /// </summary>
        public event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IDetectorEvents_SinkHelper helper = new IDetectorEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnDetectorSelectableChangedDelegate = value;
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
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            if (index >= count)
                            {
                                break;
                            }
                            IDetectorEvents_SinkHelper helper = (IDetectorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((helper.m_OnDetectorSelectableChangedDelegate != null) && helper.m_OnDetectorSelectableChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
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

        /// <summary>
        /// Uses the same scheme again for m_OnDetectorEnabledChangedDelegate. Removing the last
        /// helper of any of the three events releases the shared connection point.
        /// </summary>
        public event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged
        {
            add
            {
                Monitor.Enter(this);
                try
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    IDetectorEvents_SinkHelper helper = new IDetectorEvents_SinkHelper();
                    int pdwCookie = 0;
                    this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                    helper.m_dwCookie = pdwCookie;
                    helper.m_OnDetectorEnabledChangedDelegate = value;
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
                        int count = this.m_aEventSinkHelpers.Count;
                        int index = 0;
                        do
                        {
                            if (index >= count)
                            {
                                break;
                            }
                            IDetectorEvents_SinkHelper helper = (IDetectorEvents_SinkHelper)this.m_aEventSinkHelpers[index];
                            if (((helper.m_OnDetectorEnabledChangedDelegate != null) && helper.m_OnDetectorEnabledChangedDelegate.Equals(value)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if (count <= 1)
                                {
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
        public IDetectorEvents_EventProvider(object ptrContainer)
        {
            // Only stores the container, and no COM call happens until a handler is added. An
            // object that is not an IConnectionPointContainer fails this cast here, while null is
            // stored and only fails when Init calls through it.
            this.m_ConnectionPointContainer = (IConnectionPointContainer)ptrContainer;
        }

        // Methods
        public void Dispose()
        {
            // Uses the same monitor as the event accessors, so disposal cannot run partway through
            // an add or remove.
            lock (this)
            {
                // If no handler is attached there is nothing to undo, and a second Dispose also
                // lands here and does nothing.
                if (m_ConnectionPoint != null)
                {
                    // Every remaining sink is detached with its own cookie before the connection
                    // point reference is released.
                    foreach (IDetectorEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // Runs outside the lock and tells the runtime not to run a finalizer for this object.
            GC.SuppressFinalize(this);
        }

        // Fields
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one IDetectorEvents_SinkHelper per added handler. Init creates it, and it is reset
        /// to null together with m_ConnectionPoint.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set by Init and shared by all helpers of this provider. It is released once the last
        /// helper is removed, or on Dispose.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
    }


}
