/*
 * Turns the temperature stage recording recorder's COM disk-full and state-changed callbacks into
 * .NET events. ITemperatureStageRecordingRecorderEvents_SinkHelper is the sink the COM source
 * calls, and it relays each argument-less callback to its stored delegate when one is set. The
 * provider finds the connection point on the first add, then advises a new helper per handler and
 * keeps it with its cookie in one list shared by both events. Remove detaches the first helper
 * whose delegate for that event equals the handler, and releases the connection point when the
 * list empties. Dispose detaches every helper still listed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Only the implemented COM event interface is visible to the source, because no class
    /// interface is generated.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITemperatureStageRecordingRecorderEvents_SinkHelper : ITemperatureStageRecordingRecorderEvents
    {
        /// <summary>
        /// Cookie from Advise; remove and Dispose use it to unadvise this helper, and it is 0 until
        /// then.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// An add for one event sets only that event's field, so the other field stays null and its
        /// callback does nothing on this helper.
        /// </summary>
        public ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventDiskFullEventHandler m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate;
        public ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventStateChangedEventHandler m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate;

        internal ITemperatureStageRecordingRecorderEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate = null;
            m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate = null;
        }

        /// <summary>
        /// Neither callback carries data, so the handler learns only that the event happened.
        /// </summary>
        public void OnTemperatureStageRecordingRecorderEventDiskFull()
        {
            if (m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate != null)
                m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate();
        }

        public void OnTemperatureStageRecordingRecorderEventStateChanged()
        {
            if (m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate != null)
                m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate();
        }
    }

    internal sealed partial class ITemperatureStageRecordingRecorderEvents_EventProvider : ITemperatureStageRecordingRecorderEvents_Event, IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null before the first add and after the last remove or Dispose; otherwise it holds the
        /// helpers of both events together, in the order they were added.
        /// </summary>
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Add tests this for null to decide whether Init must run before advising.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// Finds the connection point for the IID below and starts an empty list; only the add
        /// accessors call it, and only when not connected.
        /// </summary>
        void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            Guid tmpIID = new Guid(new byte[] { 0xF6, 0x67, 0xB3, 0x5B, 0xA1, 0x4D, 0xD4, 0x4F, 0x86, 0x6C, 0xD3, 0x8B, 0x2C, 0x78, 0x2A, 0x12 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #region ITemperatureStageRecordingRecorderEvents_Event Members

        public event ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventDiskFullEventHandler OnTemperatureStageRecordingRecorderEventDiskFull
        {
            // Each add creates and advises a new helper, even for a handler already added, so
            // duplicates fire once per add.
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    ITemperatureStageRecordingRecorderEvents_SinkHelper tmpSinkHelper = new ITemperatureStageRecordingRecorderEvents_SinkHelper();
                    int tmpCookie;
                    // Advise runs before the helper is listed, so if Advise throws, no helper is
                    // recorded.
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // When the list is null, nothing is subscribed and remove does nothing; a
                    // handler with no match is ignored too.
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            ITemperatureStageRecordingRecorderEvents_SinkHelper tmpSinkHelper = (ITemperatureStageRecordingRecorderEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            // Helpers made for the state-changed event have this field null and
                            // are skipped; equal delegates (same target and method) match, and
                            // only the first match is removed.
                            if (null != tmpSinkHelper.m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate && tmpSinkHelper.m_OnTemperatureStageRecordingRecorderEventDiskFullDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // The count was read before RemoveAt: with one disk-full and one
                                // state-changed helper listed, removing either sees 2 and keeps
                                // the connection, and removing the other then sees 1 and releases
                                // it.
                                if (1 == tmpCount)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                // Breaking right after RemoveAt keeps the fixed-count loop from
                                // reading past the shortened list.
                                break;
                            }
                        }
                    }
                }
            }
        }

        public event ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventStateChangedEventHandler OnTemperatureStageRecordingRecorderEventStateChanged
        {
            // Same sequence as the disk-full add, except that the handler goes into the
            // state-changed field.
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    ITemperatureStageRecordingRecorderEvents_SinkHelper tmpSinkHelper = new ITemperatureStageRecordingRecorderEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            ITemperatureStageRecordingRecorderEvents_SinkHelper tmpSinkHelper = (ITemperatureStageRecordingRecorderEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            // Only helpers whose state-changed field is set can match here, so a
                            // disk-full helper holding the same delegate is never removed by this
                            // accessor.
                            if (null != tmpSinkHelper.m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate && tmpSinkHelper.m_OnTemperatureStageRecordingRecorderEventStateChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                if (1 == tmpCount)
                                {
                                    Marshal.ReleaseComObject(m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Only stores the container, and the connection is made on the first add; the cast throws
        /// if pUnkCP is not an IConnectionPointContainer.
        /// </summary>
        public ITemperatureStageRecordingRecorderEvents_EventProvider(Object pUnkCP)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Unadvises the helpers of both events, releases the connection point and clears the list;
        /// calling again finds the connection point null and skips all of this.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ITemperatureStageRecordingRecorderEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            GC.SuppressFinalize(this); // Finalize no longer necessary
        }
    }
}
