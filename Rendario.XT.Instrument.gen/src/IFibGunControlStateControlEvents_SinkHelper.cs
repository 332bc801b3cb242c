namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;

    /// <summary>
    ///    <para> The events interface IFibGunControlStateControlEvents describes the source interface.</para>
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class IFibGunControlStateControlEvents_SinkHelper : IFibGunControlStateControlEvents {
        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnValueChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnTargetValueChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnFinished event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnControllableChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnAbortableChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnStateAllowedChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnStateDisallowedChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the OnError event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        /// <summary>
        ///    <para>The callback method is called when the application sink receives the _OnSynchronizedChanged event.</para>
        /// </summary>
        public IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        ///    <para> The cookie for the connection point. </para>
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        ///    <para>The methodForwards the OnValueChanged event to the application sink.</para>
        /// </summary>
        public void OnValueChanged(enFibGunControlState State) {
            // If no handler is stored, the event is dropped silently. A helper is given a single
            // handler, so only its matching method forwards anything.
            if (this.m_OnValueChangedDelegate != null) {
                this.m_OnValueChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnTargetValueChanged event to the application sink.</para>
        /// </summary>
        public void OnTargetValueChanged(enFibGunControlState State) {
            // Same pattern: the target value is forwarded only when this helper holds the matching
            // handler.
            if (this.m_OnTargetValueChangedDelegate != null) {
                this.m_OnTargetValueChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnFinished event to the application sink.</para>
        /// </summary>
        public void OnFinished() {
            // Same pattern: OnFinished carries no value and is dropped when no handler is stored.
            if (this.m_OnFinishedDelegate != null) {
                this.m_OnFinishedDelegate();
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnControllableChanged event to the application sink.</para>
        /// </summary>
        public void OnControllableChanged(bool Value) {
            if (this.m_OnControllableChangedDelegate != null) {
                this.m_OnControllableChangedDelegate(Value);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnAbortableChanged event to the application sink.</para>
        /// </summary>
        public void OnAbortableChanged(bool Value) {
            if (this.m_OnAbortableChangedDelegate != null) {
                this.m_OnAbortableChangedDelegate(Value);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnStateAllowedChanged event to the application sink.</para>
        /// </summary>
        public void OnStateAllowedChanged(enFibGunControlState State) {
            if (this.m_OnStateAllowedChangedDelegate != null) {
                this.m_OnStateAllowedChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnStateDisallowedChanged event to the application sink.</para>
        /// </summary>
        public void OnStateDisallowedChanged(enFibGunControlState State) {
            if (this.m_OnStateDisallowedChangedDelegate != null) {
                this.m_OnStateDisallowedChangedDelegate(State);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the OnError event to the application sink.</para>
        /// </summary>
        public void OnError(int Error) {
            // The error code is forwarded unchanged. This sink does not interpret it.
            if (this.m_OnErrorDelegate != null) {
                this.m_OnErrorDelegate(Error);
                return;
            }
        }

        /// <summary>
        ///    <para>The methodForwards the _OnSynchronizedChanged event to the application sink.</para>
        /// </summary>
        public void _OnSynchronizedChanged(int Value) {
            // The value is forwarded unchanged, or dropped when no handler is stored.
            if (this.m__OnSynchronizedChangedDelegate != null) {
                this.m__OnSynchronizedChangedDelegate(Value);
                return;
            }
        }

        /// <summary>
        ///    <para>Initializes a new instance of the IFibGunControlStateControlEvents_SinkHelper class.</para>
        /// </summary>
        internal IFibGunControlStateControlEvents_SinkHelper() {

            // The cookie stays 0 until a provider stores the value returned by Advise. Every
            // handler starts null, and the provider then sets exactly one.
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
