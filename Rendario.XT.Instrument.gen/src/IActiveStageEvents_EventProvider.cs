/*
 * Connects .NET subscriptions to ActiveStageChanged with a COM connection point. The constructor
 * only stores the object as an IConnectionPointContainer, and Init looks up the connection point
 * on the first add. Each add creates a sink helper, advises it and keeps it, with its cookie, in a
 * list. Each remove finds a helper holding an equal delegate, unadvises it and drops it. When the
 * last helper goes, or on Dispose, the connection point is released and both fields are set to
 * null, so a later add runs Init again; add, remove and Dispose all lock on the instance.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Collections;

    ///<summary>
    ///The event provider class for the <see cref="IActiveStageEvents"/>
    ///Sourceinterface.
    ///</summary>
    internal sealed partial class IActiveStageEvents_EventProvider : Rendario.XT.Instrument.gen.IActiveStageEvents_Event, IDisposable
    {

        /// <summary>
        /// Set only by the constructor; Init calls FindConnectionPoint on it, so a null container
        /// fails at the first add rather than at construction.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Holds one sink helper per add call, in subscription order; it is null before Init and
        /// again after the last remove or Dispose.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// A null value here is what makes add call Init.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tempConnectionPoint = null;
            // Identifies the outgoing interface whose connection point is requested, built from a
            // fixed 16-byte array.
            Guid CorrespondingGuid = new Guid(new byte[] { 169, 186, 75, 64, 156, 62, 47, 69, 162, 193, 161, 53, 64, 168, 24, 128 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref CorrespondingGuid, out tempConnectionPoint);
            m_ConnectionPoint = tempConnectionPoint;
            // Init replaces the list with an empty one, so it may run only while no helpers are
            // advised, which the null check in add ensures.
            this.m_aEventSinkHelpers = new ArrayList();
        }



        /// <summary>
        /// Every call advises a separate sink with its own cookie, even for an equal delegate, so a
        /// handler added twice needs two removes.
        /// </summary>
        public void add_ActiveStageChanged(Rendario.XT.Instrument.gen.IActiveStageEvents_ActiveStageChangedEventHandler handler)
        {
            lock (this)
            {
		if (null == this.m_ConnectionPoint){
		    this.Init();
	        }
                IActiveStageEvents_SinkHelper eventSinkHelper = new IActiveStageEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(eventSinkHelper, out cookie);
                // This cookie is what remove and Dispose later pass to Unadvise.
                eventSinkHelper.m_dwCookie = cookie;
                eventSinkHelper.m_ActiveStageChangedDelegate = handler;
                this.m_aEventSinkHelpers.Add(eventSinkHelper);
            }
        }

        /// <summary>
        /// Removes one registration per call: the scan stops at the first helper whose delegate
        /// equals the handler. An unknown handler, or a call after the list was cleared, does
        /// nothing.
        /// </summary>
        public void remove_ActiveStageChanged(Rendario.XT.Instrument.gen.IActiveStageEvents_ActiveStageChangedEventHandler handler)
        {
            lock (this)
            {
                if (null != this.m_aEventSinkHelpers)
                {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int iHelper = 0;
                    // Guards the do-while so an empty list is never indexed.
                    if (iHelper < helperCount)
                    {
                        do
                        {
                            IActiveStageEvents_SinkHelper eventSinkHelper = ((IActiveStageEvents_SinkHelper)(this.m_aEventSinkHelpers[iHelper]));
                            if (((null != eventSinkHelper.m_ActiveStageChangedDelegate) 
                                        && eventSinkHelper.m_ActiveStageChangedDelegate.Equals(handler)))
                            {
                                this.m_aEventSinkHelpers.RemoveAt(iHelper);
                                this.m_ConnectionPoint.Unadvise(eventSinkHelper.m_dwCookie);
                                // helperCount is the count before RemoveAt, so 1 means the list
                                // just became empty; with 3 helpers, for example, the loop exits
                                // leaving 2 advised.
                                if ((helperCount > 1))
                                {
                                    break;
                                }
                                // With no sinks left, the connection point is released and both
                                // fields are cleared, so the next add starts over through Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            iHelper = (iHelper + 1);
                        }
                        while ((iHelper < helperCount));
                    }
                }
            }
        }


        /// <summary>
        /// Only stores the container; nothing is advised until the first add.
        /// </summary>
        public IActiveStageEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    // Unadvises each remaining cookie before the release; if nothing is advised,
                    // m_ConnectionPoint is null and the block is skipped.
                    foreach (IActiveStageEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            // A second Dispose finds m_ConnectionPoint null and comes straight here.
            GC.SuppressFinalize(this);
        }
    }
}
