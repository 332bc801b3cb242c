/*
 * Receives the COM callbacks of the PLA insert-type mode events interface and passes each one to
 * the delegate field of the same name. Its creator assigns the delegates after construction, and
 * any callback whose delegate is still null returns without doing anything.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no class interface, COM reaches this object only through IPlaInsertTypeModeEvents;
    /// FHidden keeps the type hidden in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IPlaInsertTypeModeEvents_SinkHelper : IPlaInsertTypeModeEvents
    {
        /// <summary>
        /// Holds the cookie from the connection point's Advise call, which Unadvise needs to detach
        /// this helper.
        /// </summary>
        public int m_dwCookie;
        public IPlaInsertTypeModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IPlaInsertTypeModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IPlaInsertTypeModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IPlaInsertTypeModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
    
    
        /// <summary>
        /// The enPla1InsertType value is passed through unchanged; the target-value callback below
        /// works the same way.
        /// </summary>
        public void OnValueChanged(enPla1InsertType value)
        {
            if (m_OnValueChangedDelegate != null) m_OnValueChangedDelegate(value);
        }
    
        public void OnTargetValueChanged(enPla1InsertType value)
        {
            if (m_OnTargetValueChangedDelegate != null) m_OnTargetValueChangedDelegate(value);
        }
    
        public void OnFinished()
        {
            if (m_OnFinishedDelegate != null) m_OnFinishedDelegate();
        }
    
        public void OnControllableChanged(bool value)
        {
            if (m_OnControllableChangedDelegate != null) m_OnControllableChangedDelegate(value);
        }
    
        public void OnAbortableChanged(bool value)
        {
            if (m_OnAbortableChangedDelegate != null) m_OnAbortableChangedDelegate(value);
        }
    
        /// <summary>
        /// The allowed and disallowed state callbacks each forward one enPla1InsertType item to
        /// their own delegate.
        /// </summary>
        public void OnStateAllowedChanged(enPla1InsertType item)
        {
            if (m_OnStateAllowedChangedDelegate != null) m_OnStateAllowedChangedDelegate(item);
        }
    
        public void OnStateDisallowedChanged(enPla1InsertType item)
        {
            if (m_OnStateDisallowedChangedDelegate != null) m_OnStateDisallowedChangedDelegate(item);
        }
    
        /// <summary>
        /// The int result goes to the handler as received, with no translation here.
        /// </summary>
        public void OnError(int result)
        {
            if (m_OnErrorDelegate != null) m_OnErrorDelegate(result);
        }
    
        public void _OnSynchronizedChanged(int value)
        {
            if (m__OnSynchronizedChangedDelegate != null) m__OnSynchronizedChangedDelegate(value);
        }
    
    
        /// <summary>
        /// Because the constructor is internal, helpers can be created only inside this assembly;
        /// all nine delegates start null, so each callback is a no-op until one is set.
        /// </summary>
        internal IPlaInsertTypeModeEvents_SinkHelper ()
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
