/*
 * Receives the temperature stage preference state control's COM callbacks and forwards each one to
 * the delegate stored for it. The helper has one delegate field per callback plus a cookie field,
 * and a callback whose delegate is null does nothing. The fields are public, so the code that
 * advises this helper can set the cookie and the delegates itself.
 */
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// With ClassInterfaceType.None the COM source sees this helper only as
    /// ITemperatureStagePreferenceStateControlEvents.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ITemperatureStagePreferenceStateControlEvents_SinkHelper : ITemperatureStagePreferenceStateControlEvents
    {
        /// <summary>
        /// Holds the Advise cookie for this helper once the subscribing code sets it; it is 0 until
        /// then.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The constructor starts all nine delegate fields at null, so each callback is ignored
        /// until its matching field is assigned.
        /// </summary>
        public ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        internal ITemperatureStagePreferenceStateControlEvents_SinkHelper()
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

        /// <summary>
        /// The state value goes to the handler unchanged; the target, allowed and disallowed state
        /// callbacks below follow the same pattern.
        /// </summary>
        public void OnValueChanged(enTemperatureStagePreferencesState _State)
        {
            if (m_OnValueChangedDelegate != null)
                m_OnValueChangedDelegate(_State);
        }

        public void OnTargetValueChanged(enTemperatureStagePreferencesState _State)
        {
            if (m_OnTargetValueChangedDelegate != null)
                m_OnTargetValueChangedDelegate(_State);
        }

        public void OnFinished()
        {
            if (m_OnFinishedDelegate != null)
                m_OnFinishedDelegate();
        }

        /// <summary>
        /// The flag is forwarded as given, and the abortable callback works the same way.
        /// </summary>
        public void OnControllableChanged(bool _Controllable)
        {
            if (m_OnControllableChangedDelegate != null)
                m_OnControllableChangedDelegate(_Controllable);
        }

        public void OnAbortableChanged(bool _Abortable)
        {
            if (m_OnAbortableChangedDelegate != null)
                m_OnAbortableChangedDelegate(_Abortable);
        }

        public void OnStateAllowedChanged(enTemperatureStagePreferencesState _State)
        {
            if (m_OnStateAllowedChangedDelegate != null)
                m_OnStateAllowedChangedDelegate(_State);
        }

        public void OnStateDisallowedChanged(enTemperatureStagePreferencesState _State)
        {
            if (m_OnStateDisallowedChangedDelegate != null)
                m_OnStateDisallowedChangedDelegate(_State);
        }

        /// <summary>
        /// The error number is passed through as-is, and this helper does not interpret it.
        /// </summary>
        public void OnError(int _ErrorNumber)
        {
            if (m_OnErrorDelegate != null)
                m_OnErrorDelegate(_ErrorNumber);
        }

        /// <summary>
        /// _Synchronized arrives as an int rather than a bool and reaches the handler unchanged.
        /// </summary>
        public void _OnSynchronizedChanged(int _Synchronized)
        {
            if (m__OnSynchronizedChangedDelegate != null)
                m__OnSynchronizedChangedDelegate(_Synchronized);
        }
    }
}
