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
    internal sealed partial class IExternalModeSettingsEvents_EventProvider : IExternalModeSettingsEvents_Event, System.IDisposable
    {
        ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        ArrayList m_aEventSinkHelpers;
        ComTypes.IConnectionPoint m_ConnectionPoint;

        /// <summary>
        /// This function finds the connection point for the _IExternalModeSettingsEvents interface.
        /// </summary>   

        private void Init()
        {
          ComTypes.IConnectionPoint tmp = null;
          System.Guid guid = new System.Guid(
            new byte[]{
                          0x41,
                          0xf0,
                          0x86,
                          0xb7,
                          0xb1,
                          0xe8,
                          0xa0,
                          0x4f,
                          0xb2,
                          0x32,
                          0xce,
                          0xd3,
                          0x9e,
                          0x3c,
                          0xfd,
                          0xda
            });
          m_ConnectionPointContainer.FindConnectionPoint(ref guid, out tmp);

          m_ConnectionPoint = tmp;
          m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// <para>OnResolutionChanged Method of _IExternalModeSettingsEvents interface is used
        /// to add event handler.</para>
        /// </summary>

        public void add_OnResolutionChanged(IExternalModeSettingsEvents_OnResolutionChangedEventHandler handler)
        {
            // Lock, lazy Init and one-sink-per-handler rules: each add makes its own advisory
            // connection, so duplicate adds need matching removes.
            Monitor.Enter(this);

            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                IExternalModeSettingsEvents_SinkHelper eventSink = new IExternalModeSettingsEvents_SinkHelper();

                // Advises the connectable object that the caller wants to receive 
                // notifications for a specified event interface through that object's 
                // callback object.

                int cookie = 0;
                // Advise comes before the sink is stored, so a failed Advise adds nothing and the
                // lock is still released in finally.
                this.m_ConnectionPoint.Advise(eventSink, out cookie);
                eventSink.m_dwCookie = cookie;
                eventSink.m_OnResolutionChangedDelegate = handler;
                m_aEventSinkHelpers.Add(eventSink);
            }
            finally
            {
                Monitor.Exit(this);
            }
        }

        /// <summary>
        /// <para>OnResolutionChanged Method of _IExternalModeSettingsEvents interface is used
        /// to remove event handler.</para>
        /// </summary>

        public void remove_OnResolutionChanged(IExternalModeSettingsEvents_OnResolutionChangedEventHandler handler)
        {
            // A null list makes this a no-op. Only the first sink whose delegate equals the
            // handler is removed, then the loop stops.
            Monitor.Enter(this);

            try
            {
                if (m_aEventSinkHelpers != null)
                {
                    int aEventSinkHelpersCount = m_aEventSinkHelpers.Count;
                    for (int i = 0; i < aEventSinkHelpersCount; i++)
                    {
                        IExternalModeSettingsEvents_SinkHelper eventSink = (IExternalModeSettingsEvents_SinkHelper)m_aEventSinkHelpers[i];
                        if (eventSink.m_OnResolutionChangedDelegate != null && eventSink.m_OnResolutionChangedDelegate.Equals(handler) == true)
                        {
                            m_aEventSinkHelpers.RemoveAt(i);

                            // Terminates an advisory connection previously established 
                            // through the IConnectionPoint::Advise method.
                            m_ConnectionPoint.Unadvise(eventSink.m_dwCookie);
                            // The count was read before RemoveAt, so a value of 1 means no sinks
                            // remain. The connection point is released, and Init will run again on
                            // the next add.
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
        /// <para> This is a constructor for _IExternalModeSettingsEvents_EventProvider class.</para>
        /// </summary>

        public IExternalModeSettingsEvents_EventProvider(object container)
        {
            // Throws InvalidCastException here if the object is not a connection point container.
            m_ConnectionPointContainer = (ComTypes.IConnectionPointContainer)container;
        }

        #region IDispose implementation
        /// <summary>
        /// <para>Dispose Method of _IExternalModeSettingsEvents_EventProvider class.This is used
        /// to free unmanaged resources.</para>
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (m_ConnectionPoint != null)
                {
                    foreach (IExternalModeSettingsEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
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
