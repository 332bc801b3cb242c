/*
 * Adapts the progress COM connection point to add/remove accessors for both progress events. Each
 * subscription advises its own sink helper, and the helper is kept with its cookie in one list
 * shared by both event kinds. The connection point is looked up by Init on the first add and
 * released when the list empties, whichever event the last helper served. Add, remove and Dispose
 * all lock this instance.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
{
    internal sealed partial class IProgressEvents_EventProvider : Rendario.XT.Instrument.gen.IProgressEvents_Event, System.IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Called only while the connection point is null. It queries the container by the 16-byte
        /// interface ID and replaces the null list with an empty one.
        /// </summary>
        private void Init()
        {
            IConnectionPoint pConnectionPoint = null;
            Guid CorrespondingEventInterface = new Guid(new byte[] { 0x49, 0xAC, 0x4F, 0x36, 0x04, 0x09, 0x0F, 0x4C, 0x81, 0x9A, 0x7F, 0x15, 0xA1, 0xAF, 0x69, 0xFE });
            m_ConnectionPointContainer.FindConnectionPoint(ref CorrespondingEventInterface, out pConnectionPoint);
            m_ConnectionPoint = pConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }
        /// <summary>
        /// Creates a helper that carries only the in-progress delegate. Subscribing the same
        /// handler twice advises two helpers and therefore delivers each event twice.
        /// </summary>
        public void add_OnInProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnInProgressChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper();

                int cookie = 0;
                // The cookie is stored only after Advise succeeds; on failure the helper is never
                // listed and the finally block still releases the lock.
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_OnInProgressChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_OnInProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnInProgressChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_OnInProgressChangedDelegate != null && aEventSinkHelper.m_OnInProgressChangedDelegate.Equals(handler))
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
        /// Mirrors add_OnInProgressChanged, but the helper carries only the progress-value
        /// delegate.
        /// </summary>
        public void add_OnProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnProgressChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                {
                    // We don't have a connection point yet, lets init everthing.
                    Init();
                }

                Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper aEventSinkHelper = new Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper();

                int cookie = 0;
                m_ConnectionPoint.Advise(aEventSinkHelper, out cookie);
                aEventSinkHelper.m_dwCookie = cookie;
                aEventSinkHelper.m_OnProgressChangedDelegate = handler;
                m_aEventSinkHelpers.Add(aEventSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Releases the connection point when the list had exactly one helper before this removal.
        /// Removal also leaves the list in order, so repeated removes of a duplicated handler drop
        /// the earliest subscription first.
        /// </summary>
        public void remove_OnProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnProgressChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < nCount; i++)
                    {
                        Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper aEventSinkHelper = (Rendario.XT.Instrument.gen.IProgressEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (aEventSinkHelper.m_OnProgressChangedDelegate != null && aEventSinkHelper.m_OnProgressChangedDelegate.Equals(handler))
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
        /// Stores the source without querying it, and throws InvalidCastException if it lacks
        /// IConnectionPointContainer.
        /// </summary>
        public IProgressEvents_EventProvider(object pContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pContainer;
        }

        /// <summary>
        /// Unadvises every listed helper, releases the connection point and nulls both fields under
        /// the same lock used by add and remove. If nothing is advised, only the finalization
        /// suppression runs.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IProgressEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
