/*
 * Receives the nine callbacks of the IControlItemFegForcedStartTypeEvents COM interface and
 * forwards each one to the delegate field of the matching name. Each callback checks only its own
 * field and returns without effect when that field is null, so a sink can carry any subset of
 * handlers. Arguments pass through unchanged: enFegForcedStartType values, bool flags, or an int.
 * m_dwCookie holds the cookie under which the sink was advised, so the same sink can later be
 * unadvised.
 */
namespace Rendario.XT.Instrument.gen {
    /// <summary>
    /// With ClassInterfaceType.None COM sees only the implemented event interface; FHidden hides
    /// the class in the type library.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IControlItemFegForcedStartTypeEvents_SinkHelper : IControlItemFegForcedStartTypeEvents {
        /// <summary>
        /// One public delegate slot per callback; code holding the sink assigns them directly, and
        /// a slot left null drops that event.
        /// </summary>
        public IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IControlItemFegForcedStartTypeEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Zero until advised; the value returned by Advise belongs here so that Unadvise can later
        /// detach this sink.
        /// </summary>
        public int m_dwCookie;
        public void OnValueChanged(enFegForcedStartType value) {
            if ((this.m_OnValueChangedDelegate != null)) {
                this.m_OnValueChangedDelegate(value);
                return;
            }
        }
        public void OnTargetValueChanged(enFegForcedStartType value) {
            if ((this.m_OnTargetValueChangedDelegate != null)) {
                this.m_OnTargetValueChangedDelegate(value);
                return;
            }
        }
        public void OnFinished() {
            if ((this.m_OnFinishedDelegate != null)) {
                this.m_OnFinishedDelegate();
                return;
            }
        }
        public void OnControllableChanged(bool value) {
            if ((this.m_OnControllableChangedDelegate != null)) {
                this.m_OnControllableChangedDelegate(value);
                return;
            }
        }
        public void OnAbortableChanged(bool value) {
            if ((this.m_OnAbortableChangedDelegate != null)) {
                this.m_OnAbortableChangedDelegate(value);
                return;
            }
        }
        public void OnStateAllowedChanged(enFegForcedStartType value) {
            if ((this.m_OnStateAllowedChangedDelegate != null)) {
                this.m_OnStateAllowedChangedDelegate(value);
                return;
            }
        }
        public void OnStateDisallowedChanged(enFegForcedStartType value) {
            if ((this.m_OnStateDisallowedChangedDelegate != null)) {
                this.m_OnStateDisallowedChangedDelegate(value);
                return;
            }
        }
        /// <summary>
        /// The int parameter named size goes to the delegate as it is, without any check on its
        /// value.
        /// </summary>
        public void OnError(int size) {
            if ((this.m_OnErrorDelegate != null)) {
                this.m_OnErrorDelegate(size);
                return;
            }
        }
        /// <summary>
        /// The leading underscore is part of the callback name on the event interface and is
        /// matched by the m__ prefix on its field.
        /// </summary>
        public void _OnSynchronizedChanged(int size) {
            if ((this.m__OnSynchronizedChangedDelegate != null)) {
                this.m__OnSynchronizedChangedDelegate(size);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly creates sinks; every slot starts null, making
        /// every callback a no-op until a delegate is assigned.
        /// </summary>
        internal IControlItemFegForcedStartTypeEvents_SinkHelper() {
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
