/*
 * Receives one COM object's event calls and forwards each one to a managed delegate. Each of the
 * nine event methods invokes its own delegate field when it is set and ignores the call otherwise.
 * The Advise cookie is stored alongside the delegates. The attributes hide the class from
 * type-library browsers and give COM no class interface, so callers see it only through the event
 * interface it implements.
 */
namespace Rendario.XT.Instrument.gen {
    using System.Runtime.InteropServices;
    using System.Runtime.Serialization.Formatters;
    using Rendario.XT.Common.gen;

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IVacuumEBVRequestStateControlEvents_SinkHelper : IVacuumEBVRequestStateControlEvents {
        /// <summary>
        /// Public so the code that registers the sink can fill in exactly one slot per instance;
        /// unset slots make the matching events no-ops.
        /// </summary>
        public IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IVacuumEBVRequestStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Holds the Advise cookie assigned by the registering code; nothing in this class reads
        /// it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// The handler runs synchronously on the thread that delivered the call, and any exception
        /// it throws leaves this method.
        /// </summary>
        public void OnValueChanged(enVacuumEBVRequestType type) {
            if (m_OnValueChangedDelegate != null) {
                m_OnValueChangedDelegate(type);
            }
        }

        public void OnTargetValueChanged(enVacuumEBVRequestType type) {
            if (m_OnTargetValueChangedDelegate != null) {
                m_OnTargetValueChangedDelegate(type);
            }
        }

        public void OnFinished() {
            if (m_OnFinishedDelegate != null) {
                m_OnFinishedDelegate();
            }
        }

        public void OnControllableChanged(bool controllable) {
            if (m_OnControllableChangedDelegate != null) {
                m_OnControllableChangedDelegate(controllable);
            }
        }

        public void OnAbortableChanged(bool abortable) {
            if (m_OnAbortableChangedDelegate != null) {
                m_OnAbortableChangedDelegate(abortable);
            }
        }

        public void OnStateAllowedChanged(enVacuumEBVRequestType state) {
            if (m_OnStateAllowedChangedDelegate != null) {
                m_OnStateAllowedChangedDelegate(state);
            }
        }

        public void OnStateDisallowedChanged(enVacuumEBVRequestType state) {
            if (m_OnStateDisallowedChangedDelegate != null) {
                m_OnStateDisallowedChangedDelegate(state);
            }
        }

        public void OnError(int error) {
            if (m_OnErrorDelegate != null) {
                m_OnErrorDelegate(error);
            }
        }

        /// <summary>
        /// Unlike the other methods, the payload is a plain int and is passed through unchanged.
        /// </summary>
        public void _OnSynchronizedChanged(int syncType) {
            if (m__OnSynchronizedChangedDelegate != null) {
                m__OnSynchronizedChangedDelegate(syncType);
            }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create sinks; the explicit resets match the
        /// fields' default values.
        /// </summary>
        internal IVacuumEBVRequestStateControlEvents_SinkHelper() {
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
    } // class IVacuumEBVRequestStateControlEvents_SinkHelper
} // namespace gen
