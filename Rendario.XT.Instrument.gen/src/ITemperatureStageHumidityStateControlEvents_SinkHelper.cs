/*
 * Receives the nine humidity-state control callbacks over COM and forwards each one, with its
 * arguments unchanged, to its own public delegate field, doing nothing when that field is null.
 * The delegate fields and the cookie are public so code outside the class can fill them in after
 * construction. The constructor is internal, so only this assembly can create a helper.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ClassInterfaceType.None gives COM clients only the implemented event interface, not a
    /// generated class interface, and FHidden hides the type in the type library.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITemperatureStageHumidityStateControlEvents_SinkHelper : ITemperatureStageHumidityStateControlEvents {
        /// <summary>
        /// The fields are independent: a helper may carry any subset of the nine handlers, and each
        /// callback checks only its own field.
        /// </summary>
        public ITemperatureStageHumidityStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public ITemperatureStageHumidityStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public ITemperatureStageHumidityStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Nothing in this class reads it; the event providers in this namespace store the Advise
        /// cookie in a field of this name and pass it to Unadvise.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The enHumidityPreferenceState value is passed through without any range check.
        /// </summary>
        public void OnValueChanged(enHumidityPreferenceState newValue) {
            if ((m_OnValueChangedDelegate != null)) {
                m_OnValueChangedDelegate(newValue);
                return;
            }
        }
        public void OnTargetValueChanged(enHumidityPreferenceState newTargetValue) {
            if ((m_OnTargetValueChangedDelegate != null)) {
                m_OnTargetValueChangedDelegate(newTargetValue);
                return;
            }
        }
        /// <summary>
        /// There are no arguments to forward; only the null check applies.
        /// </summary>
        public void OnFinished() {
            if ((m_OnFinishedDelegate != null)) {
                m_OnFinishedDelegate();
                return;
            }
        }
        public void OnControllableChanged(bool newValue) {
            if ((m_OnControllableChangedDelegate != null)) {
                m_OnControllableChangedDelegate(newValue);
                return;
            }
        }
        public void OnAbortableChanged(bool newValue) {
            if ((m_OnAbortableChangedDelegate != null)) {
                m_OnAbortableChangedDelegate(newValue);
                return;
            }
        }
        public void OnStateAllowedChanged(enHumidityPreferenceState newStateAllowed) {
            if ((m_OnStateAllowedChangedDelegate != null)) {
                m_OnStateAllowedChangedDelegate(newStateAllowed);
                return;
            }
        }
        public void OnStateDisallowedChanged(enHumidityPreferenceState newStateDisallowed) {
            if ((m_OnStateDisallowedChangedDelegate != null)) {
                m_OnStateDisallowedChangedDelegate(newStateDisallowed);
                return;
            }
        }
        public void OnError(int errorCode) {
            if ((m_OnErrorDelegate != null)) {
                m_OnErrorDelegate(errorCode);
                return;
            }
        }
        /// <summary>
        /// The int argument is forwarded as received; this class gives it no meaning.
        /// </summary>
        public void _OnSynchronizedChanged(int errorCode) {
            if ((m__OnSynchronizedChangedDelegate != null)) {
                m__OnSynchronizedChangedDelegate(errorCode);
                return;
            }
        }
        /// <summary>
        /// These assignments repeat the field defaults, so a new helper has cookie 0 and no
        /// handlers until they are set from outside.
        /// </summary>
        internal ITemperatureStageHumidityStateControlEvents_SinkHelper() {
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
