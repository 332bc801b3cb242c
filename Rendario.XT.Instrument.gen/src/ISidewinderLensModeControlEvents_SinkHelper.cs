/*
 * Receives calls from a COM event source for nine events and forwards each call to the matching
 * delegate field, if one is set. The event provider creates the sink, advises it with the source,
 * stores the returned cookie, and fills the delegate fields, which is why they are public. A call
 * for which no delegate is set is dropped without effect, so a sink that has only one slot filled
 * responds to only one of the nine events.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// With no class interface generated, COM reaches this class only through the event interface
    /// it implements. The hidden flag keeps it out of type library listings.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class ISidewinderLensModeControlEvents_SinkHelper : ISidewinderLensModeControlEvents
    {
        public ISidewinderLensModeControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        public ISidewinderLensModeControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        public ISidewinderLensModeControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        public ISidewinderLensModeControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        public ISidewinderLensModeControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        public ISidewinderLensModeControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        public ISidewinderLensModeControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        public ISidewinderLensModeControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        public ISidewinderLensModeControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// This is the cookie from Advise, which the event provider passes to Unadvise to end this
        /// sink's connection. It stays 0 until advised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Each handler method copies its single argument straight to the delegate and returns
        /// nothing to the source.
        /// </summary>
        public void OnValueChanged(enSidewinderLensMode ValueChanged)
        {
            if (m_OnValueChangedDelegate != null)
            {
                m_OnValueChangedDelegate(ValueChanged);
            }
        }

        public void OnTargetValueChanged(enSidewinderLensMode TargetValueChanged)
        {
            if (m_OnTargetValueChangedDelegate != null)
            {
                m_OnTargetValueChangedDelegate(TargetValueChanged);
            }
        }

        public void OnFinished()
        {
            if (m_OnFinishedDelegate != null)
            {
                m_OnFinishedDelegate();
            }
        }

        public void OnControllableChanged(bool bControllable)
        {
            if (m_OnControllableChangedDelegate != null)
            {
                m_OnControllableChangedDelegate(bControllable);
            }
        }

        public void OnAbortableChanged(bool bAbortable)
        {
            if (m_OnAbortableChangedDelegate != null)
            {
                m_OnAbortableChangedDelegate(bAbortable);
            }
        }

        public void OnStateAllowedChanged(enSidewinderLensMode enStateAllowed)
        {
            if (m_OnStateAllowedChangedDelegate != null)
            {
                m_OnStateAllowedChangedDelegate(enStateAllowed);
            }
        }

        public void OnStateDisallowedChanged(enSidewinderLensMode enStateDisallowed)
        {
            if (m_OnStateDisallowedChangedDelegate != null)
            {
                m_OnStateDisallowedChangedDelegate(enStateDisallowed);
            }
        }

        /// <summary>
        /// The error code is passed on as an int, with no translation.
        /// </summary>
        public void OnError(int nErrorCode)
        {
            if (m_OnErrorDelegate != null)
            {
                m_OnErrorDelegate(nErrorCode);
            }
        }

        /// <summary>
        /// This is the only forwarded value here typed as a plain int instead of the lens-mode
        /// enum.
        /// </summary>
        public void _OnSynchronizedChanged(int enValue)
        {
            if (m__OnSynchronizedChangedDelegate != null)
            {
                m__OnSynchronizedChangedDelegate(enValue);
            }
        }

        /// <summary>
        /// The internal constructor limits creation to code in this assembly, such as the event
        /// providers. Every field starts at zero or null, so a new sink ignores all events until a
        /// delegate is assigned.
        /// </summary>
        internal ISidewinderLensModeControlEvents_SinkHelper()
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
