/*
 * Adapts the callbacks of the IControlItemDetectorModeEvents interface to .NET delegates. Each of
 * the nine interface methods passes its argument unchanged to the matching public delegate field,
 * and does nothing when that field is null. All state lives in public fields that are set after
 * construction. m_dwCookie is a plain int slot for this sink's registration cookie and stays 0
 * until something assigns it.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Event sink helper class for the IControlItemDetectorModeEvents interface.  This class should not be
    /// instantiated by itself, instead it is instantiated by calls to 
    /// IControlItemDetectorModeEvents_EventProvider add_* methods.  There should be one instance of this class
    /// for each .Net event subscription (for example CloseEvent).  Care should be taken to ensure
    /// that event sinks do not block (and thereby block the COM call that delivered the event),
    /// because event sinks are called synchronously from the event delivery engine.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IControlItemDetectorModeEvents_SinkHelper : IControlItemDetectorModeEvents
    {
        /// <summary>
        /// Registration cookie for this sink, 0 until assigned; nothing in this class reads it.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// There is one delegate field per interface method. A sink with only one field set ignores
        /// every other callback, because each method below first checks its own field for null.
        /// </summary>
        public IControlItemDetectorModeEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IControlItemDetectorModeEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IControlItemDetectorModeEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IControlItemDetectorModeEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IControlItemDetectorModeEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Runs the handler synchronously on the calling thread. A slow handler delays the return
        /// to the caller, and an exception thrown by the handler propagates out of this method.
        /// </summary>
        public void OnValueChanged(enDetectorMode value)
        {
            if ((m_OnValueChangedDelegate != null))
            {
                m_OnValueChangedDelegate(value);
            }
        }

        public void OnTargetValueChanged(enDetectorMode target)
        {
            if ((m_OnTargetValueChangedDelegate != null))
            {
                m_OnTargetValueChangedDelegate(target);
            }
        }

        public void OnFinished()
        {
            if ((m_OnFinishedDelegate != null))
            {
                m_OnFinishedDelegate();
            }
        }

        public void OnControllableChanged(bool isControllable)
        {
            if ((m_OnControllableChangedDelegate != null))
            {
                m_OnControllableChangedDelegate(isControllable);
            }
        }

        public void OnAbortableChanged(bool isAbortable)
        {
            if ((m_OnAbortableChangedDelegate != null))
            {
                m_OnAbortableChangedDelegate(isAbortable);
            }
        }

        public void OnStateAllowedChanged(enDetectorMode state)
        {
            if ((m_OnStateAllowedChangedDelegate != null))
            {
                m_OnStateAllowedChangedDelegate(state);
            }
        }

        public void OnStateDisallowedChanged(enDetectorMode state)
        {
            if ((m_OnStateDisallowedChangedDelegate != null))
            {
                m_OnStateDisallowedChangedDelegate(state);
            }
        }

        public void OnError(int error)
        {
            if ((m_OnErrorDelegate != null))
            {
                m_OnErrorDelegate(error);
            }
        }

        /// <summary>
        /// Follows the same check-and-forward pattern; the int argument is handed over as is, with
        /// no conversion or check of its value.
        /// </summary>
        public void _OnSynchronizedChanged(int HRESULT)
        {
            if ((m__OnSynchronizedChangedDelegate != null))
            {
                m__OnSynchronizedChangedDelegate(HRESULT);
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create sinks. Every field is set explicitly
        /// to its default, so a new instance ignores all callbacks until a delegate is assigned.
        /// </summary>
        internal IControlItemDetectorModeEvents_SinkHelper()
            : base()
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
