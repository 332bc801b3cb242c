/*
 * Receives calls of the IControlItemFloatPairEvents interface from a COM event source and forwards
 * each one to the matching delegate field, if that field is set. The event provider creates one
 * instance per subscribed handler and fills in exactly one delegate plus the Advise cookie. It
 * later uses the cookie to Unadvise the instance. Every other delegate stays null, so calls for
 * those events do nothing.
 */
namespace Rendario.XT.Common.gen
{
    using System.Runtime.InteropServices;
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM sees this object only through
    /// IControlItemFloatPairEvents. FHidden marks the type as hidden in the type library.
    /// </summary>
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    public sealed class IControlItemFloatPairEvents_SinkHelper : IControlItemFloatPairEvents
    {
        /// <summary>
        /// The delegate fields are public so the event provider can assign them after Advise and
        /// read them when matching handlers in its remove_ methods.
        /// </summary>
        public IControlItemFloatPairEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public IControlItemFloatPairEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public IControlItemFloatPairEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public IControlItemFloatPairEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public IControlItemFloatPairEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler m_OnMeasuredValueChangedDelegate;

        public IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler m_OnLogicalLimitsChangedDelegate;

        public IControlItemFloatPairEvents__OnHysteresisChangedEventHandler m__OnHysteresisChangedDelegate;

        public IControlItemFloatPairEvents_OnErrorEventHandler m_OnErrorDelegate;

        public IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        public IControlItemFloatPairEvents__OnSensitivityChangedEventHandler m__OnSensitivityChangedDelegate;

        /// <summary>
        /// The cookie from IConnectionPoint.Advise. The provider passes it to Unadvise on removal
        /// or Dispose, and until then it stays 0.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// With no delegate set, the call returns without doing anything. An exception thrown by
        /// the handler propagates back to whoever called this method.
        /// </summary>
        public void OnFinished()
        {
            if ((m_OnFinishedDelegate != null))
            {
                m_OnFinishedDelegate();
                return;
            }
        }

        public void OnControllableChanged(bool value)
        {
            if ((m_OnControllableChangedDelegate != null))
            {
                m_OnControllableChangedDelegate(value);
                return;
            }
        }

        public void OnAbortableChanged(bool value)
        {
            if ((m_OnAbortableChangedDelegate != null))
            {
                m_OnAbortableChangedDelegate(value);
                return;
            }
        }

        /// <summary>
        /// Passes value and timestamp through unchanged, in the same order. OnTargetValueChanged,
        /// OnMeasuredValueChanged and the underscore-prefixed value events follow the same pattern.
        /// </summary>
        public void OnValueChanged(double value, double timestamp)
        {
            if ((m_OnValueChangedDelegate != null))
            {
                m_OnValueChangedDelegate(value, timestamp);
                return;
            }
        }

        public void OnTargetValueChanged(double value, double timestamp)
        {
            if ((m_OnTargetValueChangedDelegate != null))
            {
                m_OnTargetValueChangedDelegate(value, timestamp);
                return;
            }
        }

        public void OnMeasuredValueChanged(double value, double timestamp)
        {
            if ((m_OnMeasuredValueChangedDelegate != null))
            {
                m_OnMeasuredValueChangedDelegate(value, timestamp);
                return;
            }
        }

        /// <summary>
        /// Forwards all four doubles unchanged, in the same order, to the stored handler.
        /// </summary>
        public void OnLogicalLimitsChanged(double minValue, double maxValue, double hysteresis, double sensitivity)
        {
            if ((m_OnLogicalLimitsChangedDelegate != null))
            {
                m_OnLogicalLimitsChangedDelegate(minValue, maxValue, hysteresis, sensitivity);
                return;
            }
        }

        public void _OnHysteresisChanged(double value, double timestamp)
        {
            if ((m__OnHysteresisChangedDelegate != null))
            {
                m__OnHysteresisChangedDelegate(value, timestamp);
                return;
            }
        }

        /// <summary>
        /// The integer is passed through as-is; this method neither reads nor checks it.
        /// </summary>
        public void OnError(int value)
        {
            if ((m_OnErrorDelegate != null))
            {
                m_OnErrorDelegate(value);
                return;
            }
        }

        public void _OnSynchronizedChanged(bool value)
        {
            if ((m__OnSynchronizedChangedDelegate != null))
            {
                m__OnSynchronizedChangedDelegate(value);
                return;
            }
        }

        public void _OnSensitivityChanged(double value, double timestamp)
        {
            if ((m__OnSensitivityChangedDelegate != null))
            {
                m__OnSensitivityChangedDelegate(value, timestamp);
                return;
            }
        }

        /// <summary>
        /// Declared internal, so other assemblies can't construct a sink without internal access.
        /// It starts with cookie 0 and no delegates, and the provider fills in both after creating
        /// it.
        /// </summary>
        internal IControlItemFloatPairEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnFinishedDelegate = null;
            this.m_OnControllableChangedDelegate = null;
            this.m_OnAbortableChangedDelegate = null;
            this.m_OnValueChangedDelegate = null;
            this.m_OnTargetValueChangedDelegate = null;
            this.m_OnMeasuredValueChangedDelegate = null;
            this.m_OnLogicalLimitsChangedDelegate = null;
            this.m__OnHysteresisChangedDelegate = null;
            this.m_OnErrorDelegate = null;
            this.m__OnSynchronizedChangedDelegate = null;
            this.m__OnSensitivityChangedDelegate = null;
        }
    }
}
