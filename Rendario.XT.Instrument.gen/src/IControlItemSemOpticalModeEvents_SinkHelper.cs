/*
 * Receives the optical-mode control item's nine event callbacks through the
 * IControlItemSemOpticalModeEvents interface and passes each one to the delegate held in the
 * matching public field. A caller fills in only the delegate it wants, plus the cookie. Every
 * other callback finds its field null and returns without effect, so one instance can carry a
 * single subscription while still implementing the whole interface.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ClassInterfaceType.None stops COM from generating a class interface, so callers reach the
    /// object only through the event interface it implements; FHidden hides the type from
    /// type-library browsers.
    /// </summary>
    [global::System.Runtime.InteropServices.ClassInterface(global::System.Runtime.InteropServices.ClassInterfaceType.None), global::System.Runtime.InteropServices.TypeLibType(global::System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IControlItemSemOpticalModeEvents_SinkHelper : global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents
    {
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public global::Rendario.XT.Instrument.gen.IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Room for the connection cookie that undoes the subscription through Unadvise. It stays
        /// zero until a provider stores the value returned by Advise, as the vacuum providers in
        /// this document do with their helpers.
        /// </summary>
        public int m_dwCookie;
        
        public void OnValueChanged(global::Rendario.XT.Instrument.gen.enSemOpticalMode newValue)
        {
            // This null check is what lets a helper serve a single handler. Callbacks for events
            // it was not set up for land here and are ignored, as is any callback that arrives
            // before the delegate field has been filled.
            if (m_OnValueChangedDelegate != null)
            {
                m_OnValueChangedDelegate(newValue);
            }
        }
        
        public void OnTargetValueChanged(global::Rendario.XT.Instrument.gen.enSemOpticalMode newValue)
        {
            if (m_OnTargetValueChangedDelegate != null)
            {
                m_OnTargetValueChangedDelegate(newValue);
            }
        }
        
        public void OnFinished()
        {
            if (m_OnFinishedDelegate != null)
            {
                m_OnFinishedDelegate();
            }
        }
        
        public void OnControllableChanged(bool controllable)
        {
            if (m_OnControllableChangedDelegate != null)
            {
                m_OnControllableChangedDelegate(controllable);
            }
        }
        
        public void OnAbortableChanged(bool abortable)
        {
            if (m_OnAbortableChangedDelegate != null)
            {
                m_OnAbortableChangedDelegate(abortable);
            }
        }
        
        public void OnStateAllowedChanged(global::Rendario.XT.Instrument.gen.enSemOpticalMode value)
        {
            if (m_OnStateAllowedChangedDelegate != null)
            {
                m_OnStateAllowedChangedDelegate(value);
            }
        }
        
        public void OnStateDisallowedChanged(global::Rendario.XT.Instrument.gen.enSemOpticalMode value)
        {
            if (m_OnStateDisallowedChangedDelegate != null)
            {
                m_OnStateDisallowedChangedDelegate(value);
            }
        }
        
        public void OnError(int error)
        {
            if (m_OnErrorDelegate != null)
            {
                // The error code is passed on exactly as received; nothing here checks or maps it.
                m_OnErrorDelegate(error);
            }
        }
        
        /// <summary>
        /// isSynchronized is passed through as the raw int it arrives as, unlike the bool
        /// parameters of the controllable and abortable callbacks.
        /// </summary>
        public void _OnSynchronizedChanged(int isSynchronized)
        {
            if (m__OnSynchronizedChangedDelegate != null)
            {
                m__OnSynchronizedChangedDelegate(isSynchronized);
            }
        }
        
        /// <summary>
        /// Internal, so only code in this assembly can create helpers. The explicit null and zero
        /// assignments match the field defaults and leave every callback a no-op until a field is
        /// set.
        /// </summary>
        internal IControlItemSemOpticalModeEvents_SinkHelper()
            : base()
        {
            m_dwCookie = 0;
            m_OnValueChangedDelegate = null;
            m_OnTargetValueChangedDelegate = null;
            m_OnFinishedDelegate = null;
            m_OnControllableChangedDelegate = null;
            m_OnAbortableChangedDelegate = null;
            m_OnStateAllowedChangedDelegate = null;
            m_OnStateDisallowedChangedDelegate = null;
            m_OnErrorDelegate = null;
            m__OnSynchronizedChangedDelegate = null;
        }
    }
}

#pragma warning restore 1591
