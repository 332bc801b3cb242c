/*
 * Receives the calls a COM event source makes on IElectronBeamBeamModeControlEvents and forwards
 * each one to the matching public delegate field when that field is non-null. A new helper has
 * every delegate null and a cookie of 0. Code holding it sets the delegate it wants and stores the
 * connection cookie in m_dwCookie. A call for an event whose delegate is null does nothing.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ClassInterfaceType.None generates no class interface, so COM sees the object only through
    /// the interfaces it implements; FHidden marks the type as hidden in type-library browsers.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    public sealed class IElectronBeamBeamModeControlEvents_SinkHelper : IElectronBeamBeamModeControlEvents
    {
        public IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public IElectronBeamBeamModeControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        public IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        public IElectronBeamBeamModeControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Holds the connection cookie once the helper is advised; 0 before that.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The enEBeamMode value from the source is passed on unchanged.
        /// </summary>
        public void OnValueChanged(enEBeamMode Value)
        {
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(Value);
            }
          ;
        }

        public void OnTargetValueChanged(enEBeamMode Value)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(Value);
            }
          ;
        }

        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                this.m_OnFinishedDelegate();
            }
          ;
        }

        public void OnControllableChanged(bool Value)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(Value);
            }
          ;
        }

        public void OnAbortableChanged(bool Value)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
          ;
        }

        public void OnStateAllowedChanged(enEBeamMode Value)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(Value);
            }
          ;
        }

        public void OnStateDisallowedChanged(enEBeamMode Value)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(Value);
            }
          ;
        }

        /// <summary>
        /// The error code is passed through unchanged; nothing here interprets it.
        /// </summary>
        public void OnError(int code)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                this.m_OnErrorDelegate(code);
            }
          ;
        }

        public void _OnSynchronizedChanged(int code)
        {
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(code);
            }
          ;
        }

        /// <summary>
        /// Internal, so only code in this assembly can create helpers; the explicit 0 and nulls
        /// repeat the field defaults.
        /// </summary>
        internal IElectronBeamBeamModeControlEvents_SinkHelper()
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
