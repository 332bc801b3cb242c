/*
 * Turns the COM StageRestrictionLimitsChanged callback into a .NET event.
 * IStageRestrictionLimitsEvents_SinkHelper is the sink the COM source calls, and it forwards the
 * stage name string and the new PositionLimits to its stored delegate. The provider creates and
 * advises one such helper per added handler and keeps each in a list with its Advise cookie.
 * Remove matches a helper by delegate equality, unadvises it, and releases the connection point
 * when the list empties. Dispose unadvises every helper left.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// With no class interface generated, COM reaches this helper only through
    /// IStageRestrictionLimitsEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IStageRestrictionLimitsEvents_SinkHelper : IStageRestrictionLimitsEvents
    {
        /// <summary>
        /// Set once Advise returns; remove and Dispose hand it to Unadvise to detach this
        /// particular helper.
        /// </summary>
        public int m_dwCookie;
        public IStageRestrictionLimitsEvents_StageRestrictionLimitsChangedEventHandler m_StageRestrictionLimitsChangedDelegate;

        internal IStageRestrictionLimitsEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_StageRestrictionLimitsChangedDelegate = null;
        }

        /// <summary>
        /// Both arguments go to the handler exactly as received, and when no delegate is set the
        /// call is dropped.
        /// </summary>
        public void StageRestrictionLimitsChanged(string _StageNamePlusPortAndPrefix, PositionLimits _NewLimits)
        {
            if (m_StageRestrictionLimitsChangedDelegate != null)
                m_StageRestrictionLimitsChangedDelegate(_StageNamePlusPortAndPrefix, _NewLimits);
        }
    }

    internal sealed partial class IStageRestrictionLimitsEvents_EventProvider : IStageRestrictionLimitsEvents_Event, IDisposable
    {
        IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Null before the first add and after the last remove or Dispose; add tests it to decide
        /// whether Init must run.
        /// </summary>
        IConnectionPoint m_ConnectionPoint;

        void Init()
        {
            IConnectionPoint tmpConnectionPoint;
            // The IID picks which connection point of the container this provider attaches to.
            Guid tmpIID = new Guid(new byte[] { 0x8C, 0x71, 0x1E, 0x18, 0x8F, 0xB7, 0xBB, 0x46, 0x86, 0x16, 0x9D, 0x41, 0x3F, 0xF8, 0xEC, 0xAB });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmpIID, out tmpConnectionPoint);
            m_ConnectionPoint = tmpConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        #region IStageRestrictionLimitsEvents_Event Members

        public event IStageRestrictionLimitsEvents_StageRestrictionLimitsChangedEventHandler StageRestrictionLimitsChanged
        {
            // Each add advises a separate helper, so a handler added twice runs twice per
            // notification and needs two removes to detach fully.
            add
            {
                lock (this)
                {
                    if (null == m_ConnectionPoint)
                        Init();
                    IStageRestrictionLimitsEvents_SinkHelper tmpSinkHelper = new IStageRestrictionLimitsEvents_SinkHelper();
                    int tmpCookie;
                    m_ConnectionPoint.Advise(tmpSinkHelper, out tmpCookie);
                    tmpSinkHelper.m_dwCookie = tmpCookie;
                    tmpSinkHelper.m_StageRestrictionLimitsChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tmpSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    // Nothing was subscribed, or every helper was already removed or disposed, so
                    // remove has nothing to do.
                    if (null != m_aEventSinkHelpers)
                    {
                        int tmpCount = m_aEventSinkHelpers.Count;
                        for (int tmpIndex = 0; tmpIndex < tmpCount; tmpIndex++)
                        {
                            IStageRestrictionLimitsEvents_SinkHelper tmpSinkHelper = (IStageRestrictionLimitsEvents_SinkHelper)m_aEventSinkHelpers[tmpIndex];
                            // Equal delegates (same target and method) match, and only the first
                            // matching helper is detached.
                            if (null != tmpSinkHelper.m_StageRestrictionLimitsChangedDelegate && tmpSinkHelper.m_StageRestrictionLimitsChangedDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(tmpIndex);
                                m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                                // For example, with three handlers added, successive removes see
                                // counts 3, 2 and 1, and only the last of them releases the
                                // connection point.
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
        /// The connection is put off until the first add; a pUnkCP that is not an
        /// IConnectionPointContainer makes the cast throw.
        /// </summary>
        public IStageRestrictionLimitsEvents_EventProvider(Object pUnkCP)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)pUnkCP;
        }

        /// <summary>
        /// Unadvises each remaining helper by its cookie before releasing the connection point, and
        /// does nothing more on later calls.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IStageRestrictionLimitsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
