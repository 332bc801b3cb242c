/*
 * Acts as the COM sink for retractable state control events: the source calls its nine methods,
 * and each forwards its argument unchanged to the matching public delegate field, or drops the
 * call when that field is null. The event provider creates one instance per subscription, sets one
 * delegate field and the cookie, and then advises it. Whichever helpers the source calls, the null
 * checks keep each handler to the event it was subscribed for.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    /// FHidden marks the type as hidden in the type library. ClassInterfaceType.None means COM sees
    /// only the implemented event interface, with no generated class interface.
    /// </summary>
    [TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class IRetractableStateControlEvents_SinkHelper : Rendario.XT.Instrument.gen.IRetractableStateControlEvents {
        
        /// <summary>
        /// Public fields let the provider assign and compare handlers directly; a helper made by
        /// the provider has at most one of them set.
        /// </summary>
        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        
        /// <summary>
        /// Holds the cookie from Advise, which the provider reads back when it unadvises this
        /// helper.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The enum value from the source is passed through as is; nothing here validates it.
        /// </summary>
        public void OnValueChanged(enRetractableStemState retractableStemState) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(retractableStemState);
            }
        }
        
        public void OnTargetValueChanged(enRetractableStemState retractableStemState) {
            if ((this.m_OnTargetValueChangedDelegate != null)) {
                this.m_OnTargetValueChangedDelegate(retractableStemState);
            }
        }
        
        /// <summary>
        /// Takes no arguments, so the handler learns only that the event occurred.
        /// </summary>
        public void OnFinished() {
            if ((this.m_OnFinishedDelegate != null)) {
                this.m_OnFinishedDelegate();
            }
        }
        
        public void OnControllableChanged(bool controllable) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(controllable);
            }
        }
        
        public void OnAbortableChanged(bool abortable) {
            if ((this.m_OnAbortableChangedDelegate != null)) {
                this.m_OnAbortableChangedDelegate(abortable);
            }
        }
        
        public void OnStateAllowedChanged(enRetractableStemState retractableStemState) {
            if ((this.m_OnStateAllowedChangedDelegate != null)) {
                this.m_OnStateAllowedChangedDelegate(retractableStemState);
            }
        }
        
        public void OnStateDisallowedChanged(enRetractableStemState retractableStemState) {
            if ((this.m_OnStateDisallowedChangedDelegate != null)) {
                this.m_OnStateDisallowedChangedDelegate(retractableStemState);
            }
        }
        
        /// <summary>
        /// errorCode is forwarded without interpretation.
        /// </summary>
        public void OnError(int errorCode) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(errorCode);
            }
        }
        
        /// <summary>
        /// Forwards its int parameter, named abortable, to the synchronized-changed delegate.
        /// </summary>
        public void _OnSynchronizedChanged(int abortable) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(abortable);
            }
        }
        
        /// <summary>
        /// Internal, so only this assembly creates helpers; all nine delegates and the cookie start
        /// cleared, so a new instance ignores every callback until it is configured.
        /// </summary>
        internal IRetractableStateControlEvents_SinkHelper() {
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
