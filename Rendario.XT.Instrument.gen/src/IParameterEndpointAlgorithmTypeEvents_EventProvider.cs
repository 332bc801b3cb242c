/*
 * Exposes the OnValueChanged callback of a COM connection point as a .NET event carrying an
 * enEndpointDetectionAlgorithmType value. Every add advises a fresh
 * IParameterEndpointAlgorithmTypeEvents_SinkHelper and records it, with its cookie, in a list.
 * Every remove unadvises the first helper whose delegate equals the handler. The connection point
 * is found on the first add and released once the list empties or on Dispose, all under a lock on
 * the provider.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Runtime.InteropServices.ComTypes;

namespace Rendario.XT.Instrument.gen
{
    // event source interfaces
    // Helper class to hook and expose a type safe event based interface for a
    // connectable event sources like ActiveX controls and COM components.<BR>
    // <I>WARNING: This code is generated.
    // Your changes may be lost if you regenerated the code.</I>
    internal sealed partial class IParameterEndpointAlgorithmTypeEvents_EventProvider : IParameterEndpointAlgorithmTypeEvents_Event, IDisposable
    {
        // Private class data
        private IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Null before the first add and again after the last removal, so add re-runs Init and
        /// reconnects after a full unsubscribe.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint tempIConnectionPoint = null;
            Guid tempIID = new Guid(new byte[] { 140, 143, 159, 120, 191, 157, 138, 64, 162, 219, 127, 244, 196, 185, 236, 35 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tempIID, out tempIConnectionPoint);
            m_ConnectionPoint = tempIConnectionPoint;
            m_aEventSinkHelpers = new ArrayList();
        }

        public event IParameterEndpointAlgorithmTypeEvents_OnValueChangedEventHandler OnValueChanged
        {
            add
            {
                lock (this)
                {
                    if (m_ConnectionPoint == null) Init();
                    IParameterEndpointAlgorithmTypeEvents_SinkHelper tempSinkHelper = new IParameterEndpointAlgorithmTypeEvents_SinkHelper();
                    int cookie = 0;
                    // Each subscription gets its own advise and cookie, so adding the same handler
                    // twice gives the source two sinks to call for each change.
                    m_ConnectionPoint.Advise(tempSinkHelper, out cookie);
                    tempSinkHelper.m_dwCookie = cookie;
                    // The sink helper invokes this delegate only when it is not null, so a
                    // callback that arrives before this line is ignored.
                    tempSinkHelper.m_OnValueChangedDelegate = value;
                    m_aEventSinkHelpers.Add(tempSinkHelper);
                }
            }
            remove
            {
                lock (this)
                {
                    if (m_aEventSinkHelpers == null) return;

                    int helperCount = m_aEventSinkHelpers.Count;
                    int index = 0;

                    if (helperCount == 0) return;

                    // find the matching delegate
                    IParameterEndpointAlgorithmTypeEvents_SinkHelper tempSinkHelper;
                    // Example: with helpers A, B and C, and value equal to B's delegate, index 0
                    // fails and index 1 matches. B is then unadvised and the list becomes A, C.
                    do
                    {
                        tempSinkHelper = (IParameterEndpointAlgorithmTypeEvents_SinkHelper)m_aEventSinkHelpers[index];
                        if ((tempSinkHelper.m_OnValueChangedDelegate != null) && tempSinkHelper.m_OnValueChangedDelegate.Equals(value))
                        {
                            m_aEventSinkHelpers.RemoveAt(index); // found it. Now remove it from the list.
                            m_ConnectionPoint.Unadvise(tempSinkHelper.m_dwCookie);
                            // Compares the count read before RemoveAt, so the connection point is
                            // released only when this was the sole remaining helper.
                            if (helperCount == 1) // this is the last one. Clean up.
                            {
                                Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;
                        }

                        index++;
                    } while (index < helperCount);
                }
            }
        }

        // Constructor.
        public IParameterEndpointAlgorithmTypeEvents_EventProvider(Object objectToHook)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)objectToHook;
        }

        public void Dispose()
        {
            lock (this)
            {
                // Skipped when no handler was ever attached or all were already removed, so
                // Dispose may run more than once.
                if (m_ConnectionPoint != null)
                {
                    foreach (IParameterEndpointAlgorithmTypeEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
