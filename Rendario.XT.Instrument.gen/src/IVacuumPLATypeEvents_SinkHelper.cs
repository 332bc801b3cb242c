/*
 * Forwards each callback of the IVacuumPLATypeEvents interface to the delegate stored in the
 * matching public field, and does nothing for a callback whose field is null. The object has no
 * behaviour beyond this forwarding. The code that creates it sets the delegate fields and the
 * cookie. Because the constructor is internal, only code in this assembly can create it.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// ClassInterfaceType.None gives COM no class interface, so COM callers reach this object only
    /// through the events interface it implements. FHidden marks the type as hidden in the type
    /// library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumPLATypeEvents_SinkHelper : IVacuumPLATypeEvents {
        
        /// <summary>
        /// Each delegate field is public so the creating code can fill it after construction. Any
        /// field left null makes its callback a silent no-op.
        /// </summary>
        public IVacuumPLATypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public IVacuumPLATypeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        
        public IVacuumPLATypeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        
        public IVacuumPLATypeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        public IVacuumPLATypeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        
        public IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        
        public IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        
        public IVacuumPLATypeEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        public IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Holds the connection cookie once the object has been advised. It stays 0 until the
        /// creating code stores a value.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The null test lets a helper serve a single event. For example, with only
        /// m_OnErrorDelegate set, an incoming OnValueChanged call returns without doing anything.
        /// </summary>
        public void OnValueChanged(Rendario.XT.Instrument.gen.enVacuumPLAType enVacuumPLAType) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(enVacuumPLAType);
            }
        }
        
        public void OnTargetValueChanged(Rendario.XT.Instrument.gen.enVacuumPLAType enVacuumPLAType) {
            if ((this.m_OnTargetValueChangedDelegate != null)) {
                this.m_OnTargetValueChangedDelegate(enVacuumPLAType);
            }
        }
        
        public void OnFinished() {
            if ((this.m_OnFinishedDelegate != null)) {
                this.m_OnFinishedDelegate();
            }
        }
        
        public void OnControllableChanged(bool bControllable) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(bControllable);
            }
        }
        
        public void OnAbortableChanged(bool bAbortable) {
            if ((this.m_OnAbortableChangedDelegate != null)) {
                this.m_OnAbortableChangedDelegate(bAbortable);
            }
        }
        
        public void OnStateAllowedChanged(Rendario.XT.Instrument.gen.enVacuumPLAType enVacuumPLAType) {
            if ((this.m_OnStateAllowedChangedDelegate != null)) {
                this.m_OnStateAllowedChangedDelegate(enVacuumPLAType);
            }
        }
        
        public void OnStateDisallowedChanged(Rendario.XT.Instrument.gen.enVacuumPLAType enVacuumPLAType) {
            if ((this.m_OnStateDisallowedChangedDelegate != null)) {
                this.m_OnStateDisallowedChangedDelegate(enVacuumPLAType);
            }
        }
        
        /// <summary>
        /// The error code is handed on as the raw int it arrived as, with no mapping to any enum.
        /// </summary>
        public void OnError(int eError) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(eError);
            }
        }
        
        /// <summary>
        /// machineID is passed through unchanged to the subscriber.
        /// </summary>
        public void _OnSynchronizedChanged(int machineID) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(machineID);
            }
        }
        
        /// <summary>
        /// Every field is set to the value it would already have by default, so a new helper has no
        /// subscriber and a cookie of 0.
        /// </summary>
        internal IVacuumPLATypeEvents_SinkHelper() {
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
