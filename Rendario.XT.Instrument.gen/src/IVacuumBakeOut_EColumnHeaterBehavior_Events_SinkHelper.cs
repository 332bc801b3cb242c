/*
 * Receives the calls a COM source makes through nine event methods and passes each argument
 * unchanged to the matching delegate field, ignoring any call whose delegate is null. The
 * delegates and cookie are public fields set by whoever advises the helper. A helper from the
 * internal constructor starts with every delegate null and the cookie at 0, so it forwards nothing
 * until a delegate is assigned.
 */
#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// FHidden keeps the class out of type-library browsing, and ClassInterfaceType.None makes COM
    /// reach it only through the event interface it implements.
    /// </summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FHidden)]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    public sealed class IVacuumBakeOut_EColumnHeaterBehavior_Events_SinkHelper : Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events
    {
        /// <summary>
        /// One delegate per callback; any left null turn their callback into a no-op.
        /// </summary>
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnFinishedEventHandler m_OnFinishedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events_OnErrorEventHandler m_OnErrorDelegate;
        public Rendario.XT.Instrument.gen.IVacuumBakeOut_EColumnHeaterBehavior_Events__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Holds the cookie returned by IConnectionPoint.Advise, which is the value Unadvise later
        /// needs to detach this helper.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Forwards enNewValue as is; no conversion or check of the enum value happens here.
        /// </summary>
        public void OnValueChanged(Rendario.XT.Instrument.gen.enVacuumBakeOut_EColumnHeaterBehavior enNewValue)
        {
            if ((m_OnValueChangedDelegate != null))
            {
                m_OnValueChangedDelegate(enNewValue);
                return;
            }
        }

        /// <summary>
        /// The parameter is named enNewState but has the same enum type as in OnValueChanged.
        /// </summary>
        public void OnTargetValueChanged(Rendario.XT.Instrument.gen.enVacuumBakeOut_EColumnHeaterBehavior enNewState)
        {
            if ((m_OnTargetValueChangedDelegate != null))
            {
                m_OnTargetValueChangedDelegate(enNewState);
                return;
            }
        }

        /// <summary>
        /// Carries no argument, so the delegate learns only that the callback occurred.
        /// </summary>
        public void OnFinished()
        {
            if ((m_OnFinishedDelegate != null))
            {
                m_OnFinishedDelegate();
                return;
            }
        }

        /// <summary>
        /// This and OnAbortableChanged forward their bool unchanged.
        /// </summary>
        public void OnControllableChanged(bool bNewControllableValue)
        {
            if ((m_OnControllableChangedDelegate != null))
            {
                m_OnControllableChangedDelegate(bNewControllableValue);
                return;
            }
        }

        public void OnAbortableChanged(bool bNewValue)
        {
            if ((m_OnAbortableChangedDelegate != null))
            {
                m_OnAbortableChangedDelegate(bNewValue);
                return;
            }
        }

        /// <summary>
        /// The allowed and disallowed callbacks each forward one enum state to separate delegates,
        /// so a handler for one never sees the other.
        /// </summary>
        public void OnStateAllowedChanged(Rendario.XT.Instrument.gen.enVacuumBakeOut_EColumnHeaterBehavior enAllowedState)
        {
            if ((m_OnStateAllowedChangedDelegate != null))
            {
                m_OnStateAllowedChangedDelegate(enAllowedState);
                return;
            }
        }

        public void OnStateDisallowedChanged(Rendario.XT.Instrument.gen.enVacuumBakeOut_EColumnHeaterBehavior enDisallowedState)
        {
            if ((m_OnStateDisallowedChangedDelegate != null))
            {
                m_OnStateDisallowedChangedDelegate(enDisallowedState);
                return;
            }
        }

        /// <summary>
        /// nErrorCode is forwarded as the raw int from the source; interpreting it is left to the
        /// handler.
        /// </summary>
        public void OnError(int nErrorCode)
        {
            if ((m_OnErrorDelegate != null))
            {
                m_OnErrorDelegate(nErrorCode);
                return;
            }
        }

        /// <summary>
        /// Forwards nTimeDelay to m__OnSynchronizedChangedDelegate without conversion.
        /// </summary>
        public void _OnSynchronizedChanged(int nTimeDelay)
        {
            if ((m__OnSynchronizedChangedDelegate != null))
            {
                m__OnSynchronizedChangedDelegate(nTimeDelay);
                return;
            }
        }

        /// <summary>
        /// Sets explicitly what the field defaults would already be: cookie 0 and all nine
        /// delegates null.
        /// </summary>
        internal IVacuumBakeOut_EColumnHeaterBehavior_Events_SinkHelper()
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
#pragma warning restore 1591
