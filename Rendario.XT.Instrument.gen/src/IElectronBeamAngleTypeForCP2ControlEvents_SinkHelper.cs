/*
 * Receives IElectronBeamAngleTypeForCP2ControlEvents callbacks from a COM source and passes each
 * one to its own public delegate field, skipping any callback whose delegate is null. Nine
 * callbacks map one to one onto nine delegate fields. Four carry an enBeamAngleTypeForCP2, two a
 * bool and two an int, and OnFinished has no argument. m_dwCookie is a plain slot for the
 * connection cookie of whoever advises the helper.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// No class interface is generated, so COM sees only the events interface, and FHidden hides
    /// the type in type library browsers.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper : IElectronBeamAngleTypeForCP2ControlEvents
    {
        // Methods
        public void OnValueChanged(enBeamAngleTypeForCP2 value)
        {
            // Because of the null check, an unset delegate means the event is simply ignored
            // rather than causing an exception.
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate(value);
            }
        }

        public void OnTargetValueChanged(enBeamAngleTypeForCP2 value)
        {
            if (this.m_OnTargetValueChangedDelegate != null)
            {
                this.m_OnTargetValueChangedDelegate(value);
            }
        }

        /// <summary>
        /// This is the only callback without an argument, so its delegate is invoked with none.
        /// </summary>
        public void OnFinished()
        {
            if (this.m_OnFinishedDelegate != null)
            {
                this.m_OnFinishedDelegate();
            }
        }

        public void OnControllableChanged(bool value)
        {
            if (this.m_OnControllableChangedDelegate != null)
            {
                this.m_OnControllableChangedDelegate(value);
            }
        }

        public void OnAbortableChanged(bool value)
        {
            if (this.m_OnAbortableChangedDelegate != null)
            {
                this.m_OnAbortableChangedDelegate(value);
            }
        }

        public void OnStateAllowedChanged(enBeamAngleTypeForCP2 value)
        {
            if (this.m_OnStateAllowedChangedDelegate != null)
            {
                this.m_OnStateAllowedChangedDelegate(value);
            }
        }

        public void OnStateDisallowedChanged(enBeamAngleTypeForCP2 value)
        {
            if (this.m_OnStateDisallowedChangedDelegate != null)
            {
                this.m_OnStateDisallowedChangedDelegate(value);
            }
        }

        /// <summary>
        /// The int is passed through unchanged, and nothing here interprets the error value.
        /// </summary>
        public void OnError(int value)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(value);
            }
        }

        /// <summary>
        /// Implements the interface member of the same underscored name and forwards the int as
        /// received.
        /// </summary>
        public void _OnSynchronizedChanged(int value)
        {
            if (this.m__OnSynchronizedChangedDelegate != null)
            {
                this.m__OnSynchronizedChangedDelegate(value);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly creates helpers. Every delegate starts null, so
        /// a new helper ignores all callbacks until its fields are set.
        /// </summary>
        internal IElectronBeamAngleTypeForCP2ControlEvents_SinkHelper()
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

        // Fields
        public IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Slot for the cookie returned when the helper is advised on a connection point, used to
        /// detach it later.
        /// </summary>
        public int m_dwCookie;
    }


}
