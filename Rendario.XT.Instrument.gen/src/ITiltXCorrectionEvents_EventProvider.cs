namespace Rendario.XT.Instrument.gen
{
    #region Imports

    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Threading;

    using ComTypes = System.Runtime.InteropServices.ComTypes;

    #endregion

    /// <summary>
    /// This class supports Connection Point Protocol.The supports connection 
    /// points that can support an event interface.An object that supports 
    /// events callback through connection points (traditional COM connection 
    /// points) implements this interface to enable a client to discover which 
    /// event interfaces the connectable object supports through connections.
    /// </summary>
    /// <remarks>
    /// You can use IConnectionPoint to advise a connectable object of an 
    /// IUnknown interface implemented on the caller to receive event calls 
    /// from the connection point. You can later use IConnectionPoint to 
    /// unadvise the connectable object to release this IUnknown. Optionally, 
    /// use IConnectionPoint to enumerate the current connections to the 
    /// connection point.
    /// </remarks>
    internal sealed partial class ITiltXCorrectionEvents_EventProvider : ITiltXCorrectionEvents_Event, System.IDisposable
    {
        ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This function finds the connection point for the _ITiltXCorrectionEvents interface.
        /// </summary>   

        private void Init()
        {
          ComTypes.IConnectionPoint tmp = null;
          System.Guid guid = new System.Guid(
            new byte[]{
                          0xbb,
                          0x67,
                          0x4f,
                          0x19,
                          0x6d,
                          0xea,
                          0x7b,
                          0x42,
                          0xad,
                          0x12,
                          0xab,
                          0x86,
                          0x3e,
                          0xf5,
                          0xcd,
                          0xa7
            });
          m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);

          m_ConnectionPoint = tmp;
          m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// <para>OnTiltXCorrectionParamsChanged Method of _ITiltXCorrectionEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnTiltXCorrectionParamsChanged(ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler handler)
        {
            // Lock, lazy Init and one-sink-per-handler rules: each add makes its own advisory
            // connection, so adding the same handler twice needs two removes.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                ITiltXCorrectionEvents_SinkHelper eventSink = new ITiltXCorrectionEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                // Advise comes before the sink is stored, so a failed Advise leaves the list
                // unchanged and the lock is still released in finally.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnTiltXCorrectionParamsChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnTiltXCorrectionParamsChanged Method of _ITiltXCorrectionEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnTiltXCorrectionParamsChanged(ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler handler)
        {
            // A null list means nothing is registered, so the remove is a no-op. Only the first
            // sink whose delegate equals the handler is removed.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        ITiltXCorrectionEvents_SinkHelper eventSink = (ITiltXCorrectionEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnTiltXCorrectionParamsChangedDelegate != null && eventSink.m_OnTiltXCorrectionParamsChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The count was read before RemoveAt, so a value of 1 means the list
                            // is now empty. The connection point is released and both fields are
                            // nulled, so the next add runs Init again.
                            if (aEventSinkHelpersCount <= 1)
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
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para> This is a constructor for _ITiltXCorrectionEvents_EventProvider class.</para>
        /// </summary>

        public ITiltXCorrectionEvents_EventProvider(object container)
        {
            // Throws InvalidCastException here if the object is not a connection point container.
            m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer)container;
        }

        #region IDispose implementation
        /// <summary>
        /// <para>Dispose Method of _ITiltXCorrectionEvents_EventProvider class.This is used
        /// to free unmanaged resources.</para>
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (ITiltXCorrectionEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                    m_ConnectionPoint = null;
                    m_aEventSinkHelpers = null;
                }
            }
            System.GC.SuppressFinalize(this);
        }
        #endregion
    }
}
