namespace Rendario.XT.Instrument.gen
{
    /// Event sink class to receive COM events from the event source

    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IControlItemFegSourceModeEvents_SinkHelper : IControlItemFegSourceModeEvents
    {
        /// Dispatches the OnValueChanged event
        /// Value">Parameter supplied by the OnValueChanged event

        public void OnValueChanged(enFegSourceMode Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnValueChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnValueChangedDelegate(Value);
            }
        }

        /// Dispatches the OnTargetValueChanged event
        /// Value">Parameter supplied by the OnTargetValueChanged event

        public void OnTargetValueChanged(enFegSourceMode Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnTargetValueChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnTargetValueChangedDelegate(Value);
            }
        }

        /// Dispatches the OnFinished event

        public void OnFinished()
        {
            // See if any handlers have been added for this event
            if (this.m_OnFinishedDelegate != null)
            {
                // Call all handlers
                this.m_OnFinishedDelegate();
            }
        }

        /// Dispatches the OnControllableChanged event
        /// Value">Parameter supplied by the OnControllableChanged event

        public void OnControllableChanged(bool Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnControllableChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnControllableChangedDelegate(Value);
            }
        }

        /// Dispatches the OnAbortableChanged event
        /// Value">Parameter supplied by the OnAbortableChanged event

        public void OnAbortableChanged(bool Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnAbortableChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnAbortableChangedDelegate(Value);
            }
        }

        /// Dispatches the OnStateAllowedChanged event
        /// Value">Parameter supplied by the OnStateAllowedChanged event

        public void OnStateAllowedChanged(enFegSourceMode Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnStateAllowedChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnStateAllowedChangedDelegate(Value);
            }
        }

        /// Dispatches the OnStateDisallowedChanged event
        /// Value">Parameter supplied by the OnStateDisallowedChanged event

        public void OnStateDisallowedChanged(enFegSourceMode Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnStateDisallowedChangedDelegate != null)
            {
                // Call all handlers
                this.m_OnStateDisallowedChangedDelegate(Value);
            }
        }

        /// Dispatches the OnError event
        /// Value">Parameter supplied by the OnError event

        public void OnError(int Value)
        {
            // See if any handlers have been added for this event
            if (this.m_OnErrorDelegate != null)
            {
                // Call all handlers
                this.m_OnErrorDelegate(Value);
            }
        }

        /// Dispatches the _OnSynchronizedChanged event
        /// Value">Parameter supplied by the _OnSynchronizedChanged event

        public void _OnSynchronizedChanged(int Value)
        {
            // See if any handlers have been added for this event
            if (this.m__OnSynchronizedChangedDelegate != null)
            {
                // Call all handlers
                this.m__OnSynchronizedChangedDelegate(Value);
            }
        }

        // Delegates to event handlers supplied by the client
        public IControlItemFegSourceModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// These fields are public so the event provider can set them after Advise. Each sink
        /// normally carries one delegate, and events whose delegate is null are ignored.
        /// </summary>
        public IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IControlItemFegSourceModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IControlItemFegSourceModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IControlItemFegSourceModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// The leading underscore is kept in this name to match the event as it is declared.
        /// </summary>
        public IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        // Cookie returned by IConnectionPoint.Advise
        public int m_dwCookie;

        /// <summary>
        /// The internal constructor limits sink creation to this assembly.
        /// </summary>
        internal IControlItemFegSourceModeEvents_SinkHelper()
        {
            // The cookie stays 0 until it is set from the value Advise returns. All delegates
            // start null, so no event is dispatched until one is assigned.
            this.m_dwCookie = 0;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnStateAllowedChangedDelegate = null;
            this.m_OnStateDisallowedChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
        }
    }
}
