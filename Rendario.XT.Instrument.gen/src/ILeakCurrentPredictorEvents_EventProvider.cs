/*
 * Bridges the single OnValueChanged event of an ILeakCurrentPredictorEvents COM source to .NET
 * delegates. The provider finds the connection point on the first add, then advises one new
 * ILeakCurrentPredictorEvents_SinkHelper per handler and keeps it in a list. Each helper forwards
 * the parameterless source call to its delegate. Removing the last helper, or calling Dispose,
 * unadvises and releases the connection point; a later add starts again.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// COM-visible sink given to Advise. It exposes only the ILeakCurrentPredictorEvents methods
    /// and is hidden from type-library browsing.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ILeakCurrentPredictorEvents_SinkHelper : ILeakCurrentPredictorEvents
    {
        public ILeakCurrentPredictorEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// Cookie from Advise, passed back to Unadvise when this helper is removed.
        /// </summary>
        public int m_dwCookie;

        internal ILeakCurrentPredictorEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
        }

        /// <summary>
        /// Called by the COM source; with no delegate stored, the call does nothing.
        /// </summary>
        public void OnValueChanged()
        {
            if (m_OnValueChangedDelegate != null)
            {
                m_OnValueChangedDelegate();
            }
        }
    }

    /// <summary>
    /// A connection point and sink list that are both null, or both set, as in the GIS port
    /// provider.
    /// </summary>
    internal sealed class ILeakCurrentPredictorEvents_EventProvider : ILeakCurrentPredictorEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint ppCP = null;
            // Interface identifier passed to FindConnectionPoint to select the outgoing event
            // interface.
            Guid riid = new Guid(new byte[] { 10, 0xf1, 0xe5, 0xbb, 0x44, 0x2e, 0x92, 0x42, 0xad, 0x87, 0xf2, 0xa6, 0x49, 0x41, 0xac, 0xd6 });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = ppCP;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public event ILeakCurrentPredictorEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                lock (this)
                {
                    if (this.m_ConnectionPoint == null)
                    {
                        this.Init();
                    }
                    ILeakCurrentPredictorEvents_SinkHelper helper = new ILeakCurrentPredictorEvents_SinkHelper();
                    this.m_ConnectionPoint.Advise(helper, out helper.m_dwCookie);
                    // Plain assignment stores the one handler this helper serves; a second add of
                    // the same handler creates a second helper.
                    helper.m_OnValueChangedDelegate = value;
                    this.m_aEventSinkHelpers.Add(helper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (this.m_aEventSinkHelpers != null)
                    {
                        // Read before RemoveAt, so count <= 1 means the list just became empty and
                        // the connection point is released.
                        int count = this.m_aEventSinkHelpers.Count;
                        for (int index = 0; index < count; index++)
                        {
                            ILeakCurrentPredictorEvents_SinkHelper helper = (ILeakCurrentPredictorEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                            // Only the first helper whose delegate equals value is removed; an
                            // unknown handler changes nothing.
                            if ((helper.m_OnValueChangedDelegate != null) && helper.m_OnValueChangedDelegate.Equals(value))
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
                        }
                    }
                }
            }
        }

        public ILeakCurrentPredictorEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) container;
        }

        /// <summary>
        /// Unadvises every remaining helper and releases the connection point, then suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (this.m_ConnectionPoint != null)
                {
                    // The list cannot be null while the connection point is set, since Init and
                    // the release paths change both together.
                    if (this.m_aEventSinkHelpers != null)
                    {
                        foreach (ILeakCurrentPredictorEvents_SinkHelper helper in this.m_aEventSinkHelpers)
                        {
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                        }
                        this.m_aEventSinkHelpers = null;
                    }
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                    this.m_ConnectionPoint = null;
                }
            }
            GC.SuppressFinalize(this);
        }
    }
}
