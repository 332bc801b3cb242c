/*
 * Adapts the sample-control COM connection point to add/remove accessors for the sample and
 * position events. Each add builds a sink helper that carries only the new handler, advises it,
 * and lists it with its cookie in one list shared by every event kind. Init finds the connection
 * point lazily. Whenever a removal empties the list, the connection point is released and both
 * fields are nulled, and the next add repeats the lookup. Add, remove and Dispose all lock this
 * instance, so changes to the list and the connection point never interleave.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class ISampleControl2Events_EventProvider : Rendario.XT.Instrument.gen.ISampleControl2Events_Event, System.IDisposable
    {
        /// <summary>
        /// Kept for the provider's lifetime so that Init can run again after a release.
        /// </summary>
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Helpers for all four event kinds live together here, so its size, not the event kind,
        /// decides when the connection point is released.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null until the first add and after every release. Add checks this field, while remove
        /// checks the list, and the two are always null or non-null together.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Looks up the connection point for the event interface, which is given as a 16-byte GUID,
        /// then starts an empty list. A failing FindConnectionPoint throws before either field is
        /// assigned, so the provider stays in its unsubscribed state.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            Guid CorrespondingEventInterface = new Guid(new byte[] { 0x44, 0x96, 0xF5, 0x73, 0xAF, 0x5A, 0x61, 0x44, 0x89, 0x1D, 0x5F, 0x77, 0x10, 0x16, 0x1A, 0x4F });
            m_ConnectionPointContainer.FindConnectionPoint(ref CorrespondingEventInterface, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Subscribes through a new helper whose only non-null delegate is the
        /// AvailableSamplesChanged handler, so it ignores the other three events sent to it.
        /// </summary>
        public void add_AvailableSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper();

                int cookie = 0;
                // Advising before listing means a failed Advise leaves no cookie-less helper
                // behind. Until the delegate is set, any early callback is dropped by the helper's
                // null check.
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_AvailableSamplesChangedDelegate = handler;
                // This list entry is the only record of the cookie that remove and Dispose need
                // for Unadvise.
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Finds the first helper whose AvailableSamplesChanged delegate equals the handler (same
        /// target and method); an unknown or null handler changes nothing. Example: list [S1 this
        /// event, S2 ActiveSampleChanged, S3 this event with the same handler]; nCount is 3, i = 0
        /// matches, S1 is removed and unadvised, and S3 keeps delivering until a second remove.
        /// </summary>
        public void remove_AvailableSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_AvailableSamplesChangedDelegate != null && aEventSinkHelper.m_AvailableSamplesChangedDelegate.Equals(handler))
                        {
                            // Because nCount predates this RemoveAt, the check below for 1 means
                            // the list is now empty.
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            // Breaking is required because the list has shrunk below nCount.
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
        /// Same pattern as add_AvailableSamplesChanged, but the helper carries the
        /// ActiveSampleChanged delegate.
        /// </summary>
        public void add_ActiveSampleChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_ActiveSampleChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches on the ActiveSampleChanged delegate only, and releases the connection point only
        /// when this was the last helper of any kind.
        /// </summary>
        public void remove_ActiveSampleChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_ActiveSampleChangedDelegate != null && aEventSinkHelper.m_ActiveSampleChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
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
        /// The helper created here forwards only AllowedSamplesChanged.
        /// </summary>
        public void add_AllowedSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_AllowedSamplesChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches on the AllowedSamplesChanged delegate only.
        /// </summary>
        public void remove_AllowedSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_AllowedSamplesChangedDelegate != null && aEventSinkHelper.m_AllowedSamplesChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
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
        /// The helper created here forwards only AllowedPositionsChanged.
        /// </summary>
        public void add_AllowedPositionsChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_AllowedPositionsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches on the AllowedPositionsChanged delegate. If the list is null because of an
        /// earlier release or Dispose, the call does nothing.
        /// </summary>
        public void remove_AllowedPositionsChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.ISampleControl2Events_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_AllowedPositionsChangedDelegate != null && aEventSinkHelper.m_AllowedPositionsChangedDelegate.Equals(handler))
                        {
                            m_aEventSinkHelpers.RemoveAt(i);
                            m_ConnectionPoint.Unadvise(aEventSinkHelper.m_dwCookie);

                            //We don't need to release the connection point until we don't have any event sink 
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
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
        /// Stores the source without querying it. The cast throws InvalidCastException for an
        /// object without IConnectionPointContainer.
        /// </summary>
        public ISampleControl2Events_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Unadvises every sink still advised, releases the connection point and suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            // Shares the lock with add and remove, so no subscription can be added while helpers
            // are being unadvised.
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ISampleControl2Events_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    // Nulling the fields makes a later remove a no-op and a later add run Init
                    // again.
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
