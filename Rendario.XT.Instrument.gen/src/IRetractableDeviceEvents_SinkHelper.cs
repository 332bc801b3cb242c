namespace Rendario.XT.Instrument.gen
{
    /// Event sink class to receive COM events from the event source

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IRetractableDeviceEvents_SinkHelper : IRetractableDeviceEvents
    {
        /// Dispatches the OnStateChanged event
        /// State">Parameter supplied by the OnStateChanged event

        public void OnStateChanged(RetractableDeviceState State)
        {
            // See if any handlers have been added for this event
            if (this.m_OnStateChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnStateChangedDelegate(State);
            }
        }

        /// Dispatches the OnInsertAllowedChanged event
        /// Value">Parameter supplied by the OnInsertAllowedChanged event

        public void OnInsertAllowedChanged(bool Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnInsertAllowedChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnInsertAllowedChangedDelegate(Value);
            }
        }

        /// Dispatches the OnRetractAllowedChanged event
        /// Value">Parameter supplied by the OnRetractAllowedChanged event

        public void OnRetractAllowedChanged(bool Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnRetractAllowedChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnRetractAllowedChangedDelegate(Value);
            }
        }

        // Delegates to event handlers supplied by the client
        public IRetractableDeviceEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        /// <summary>
        /// These fields are public so the event provider can set them after Advise. A provider sets
        /// only one delegate per sink, and events whose delegate is null are dropped.
        /// </summary>
        public IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler m_OnInsertAllowedChangedDelegate;
        public IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler m_OnRetractAllowedChangedDelegate;

        // Cookie returned by IConnectionPoint.Advise
        public int m_dwCookie;

        /// <summary>
        /// The internal constructor means only code in this assembly creates sinks.
        /// </summary>
        internal IRetractableDeviceEvents_SinkHelper()
        {
            // The cookie stays 0 until the provider stores the value returned by Advise.
            this.m_dwCookie = 0;
            this.m_OnStateChangedDelegate = null;
            this.m_OnInsertAllowedChangedDelegate = null;
            this.m_OnRetractAllowedChangedDelegate = null;
        }
    }
}
