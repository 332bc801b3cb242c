/*
 * Receives event calls from the source through the event interface and passes each one, with its
 * arguments unchanged, to the matching delegate field. The provider creates one helper per
 * registered handler and sets one delegate field plus m_dwCookie. Calls for events whose field is
 * null are ignored.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Coupled event handler for events and coclass
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IControlItemFegSourceModeEvents_SinkHelper : IControlItemFegSourceModeEvents {
        
        /// <summary>
        /// Set by add_OnValueChanged and left null on helpers created for other events.
        /// </summary>
        public IControlItemFegSourceModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        
        public IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        
        public IControlItemFegSourceModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        
        public IControlItemFegSourceModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        
        public IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        
        public IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        
        public IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        
        public IControlItemFegSourceModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        
        /// <summary>
        /// Set by add__OnSynchronizedChanged; it receives the bool argument.
        /// </summary>
        public IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Cookie returned by Advise. The provider's remove_ methods and Dispose use it to unadvise
        /// this helper. It is 0 until Advise returns.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Called by the source. The null check makes it a no-op on helpers registered for other
        /// events.
        /// </summary>
        public void OnValueChanged() {
            if (this.m_OnValueChangedDelegate != null) {
                this.m_OnValueChangedDelegate();
            }
        }

        public void OnTargetValueChanged() {
            if (this.m_OnTargetValueChangedDelegate != null) {
                this.m_OnTargetValueChangedDelegate();
            }
        }

        public void OnFinished() {
            if (this.m_OnFinishedDelegate != null) {
                this.m_OnFinishedDelegate();
            }
        }

        public void OnControllableChanged() {
            if (this.m_OnControllableChangedDelegate != null) {
                this.m_OnControllableChangedDelegate();
            }
        }

        public void OnAbortableChanged() {
            if (this.m_OnAbortableChangedDelegate != null) {
                this.m_OnAbortableChangedDelegate();
            }
        }

        /// <summary>
        /// Passes State through as received, with no range check.
        /// </summary>
        public void OnStateAllowedChanged(int State) {
            if (this.m_OnStateAllowedChangedDelegate != null) {
                this.m_OnStateAllowedChangedDelegate(State);
            }
        }

        public void OnStateDisallowedChanged(int State) {
            if (this.m_OnStateDisallowedChangedDelegate != null) {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
        }

        /// <summary>
        /// The three ints reach the handler in the same order they arrive.
        /// </summary>
        public void OnError(int a, int b, int c) {
            if (this.m_OnErrorDelegate != null) {
                this.m_OnErrorDelegate(a, b, c);
            }
        }

        /// <summary>
        /// Passes Value to the handler registered through add__OnSynchronizedChanged.
        /// </summary>
        public void _OnSynchronizedChanged(bool Value) {
            if (this.m__OnSynchronizedChangedDelegate != null) {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
        }
    }
}
