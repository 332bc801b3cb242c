/*
 * Acts as the COM sink for vacuum-mode events. Each of its nine callbacks forwards its argument,
 * if it has one, to the delegate field of the same name. A callback does nothing while its
 * delegate is null. The constructor starts every delegate at null and the cookie at 0.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With ClassInterfaceType.None, no class interface is generated, so COM reaches the helper
    /// only through the event interface it implements. FHidden marks the type as hidden in type
    /// library browsers.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumModeEvents_SinkHelper : IVacuumModeEvents
    {
        /// <summary>
        /// The cookie from an Advise call on this helper. It is kept so that exactly this advise
        /// can be undone later.
        /// </summary>
        public int m_dwCookie;
        public IVacuumModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IVacuumModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IVacuumModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IVacuumModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IVacuumModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IVacuumModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IVacuumModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IVacuumModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        /// <summary>
        /// This delegate backs the underscore-prefixed callback, and its field name keeps the
        /// underscore after the m_ prefix.
        /// </summary>
        public IVacuumModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Passes the integer value through unchanged to the delegate, which is invoked only if it
        /// is non-null.
        /// </summary>
        public void _OnSynchronizedChanged(int Value)
        {
            if (this.m__OnSynchronizedChangedDelegate != null)
            {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
        }

        public void OnAbortableChanged(bool Value)
        {
            if (this.m_OnAbortableChangedDelegate != null)
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
        }

        public void OnControllableChanged(bool Value)
        {
            if (this.m_OnControllableChangedDelegate != null)
            {
                this.m_OnControllableChangedDelegate(Value);
            }
        }

        public void OnError(int Error)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(Error);
            }
        }

        /// <summary>
        /// Takes no arguments. It only signals the delegate when one is set.
        /// </summary>
        public void OnFinished()
        {
            if (this.m_OnFinishedDelegate != null)
            {
                this.m_OnFinishedDelegate();
            }
        }

        /// <summary>
        /// The allowed, disallowed, target and current-value callbacks each take an enVacuumMode
        /// value and forward it to their own separate delegate.
        /// </summary>
        public void OnStateAllowedChanged(enVacuumMode State)
        {
            if (this.m_OnStateAllowedChangedDelegate != null)
            {
                this.m_OnStateAllowedChangedDelegate(State);
            }
        }

        public void OnStateDisallowedChanged(enVacuumMode State)
        {
            if (this.m_OnStateDisallowedChangedDelegate != null)
            {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
        }

        public void OnTargetValueChanged(enVacuumMode State)
        {
            if (this.m_OnTargetValueChangedDelegate != null)
            {
                this.m_OnTargetValueChangedDelegate(State);
            }
        }

        public void OnValueChanged(enVacuumMode State)
        {
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate(State);
            }
        }

        /// <summary>
        /// The fields would already be zero and null by default, so these assignments only make the
        /// starting state explicit.
        /// </summary>
        internal IVacuumModeEvents_SinkHelper()
        {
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
