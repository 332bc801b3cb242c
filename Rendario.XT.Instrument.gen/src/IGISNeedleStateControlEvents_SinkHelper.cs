/*
 * Implements the IGISNeedleStateControlEvents callback interface as a COM event sink. Each of the
 * nine event methods forwards its argument to the matching public delegate field when that field
 * is set, and drops the call otherwise. The internal constructor lets only code in this assembly
 * create sinks. A new sink starts with every delegate null and the cookie at zero, so a sink given
 * one handler reacts to just that event.
 */
namespace Rendario.XT.Instrument.gen
{
    #region Imports

    using System.Runtime.InteropServices;

    #endregion

    
    /// <summary>
    /// FHidden hides the class from type library browsers, and ClassInterfaceType.None gives COM
    /// only the implemented event interface, not a generated class interface.
    /// </summary>
    [ TypeLibType(TypeLibTypeFlags.FHidden),
      ClassInterface(ClassInterfaceType.None)
    ]
    public sealed class IGISNeedleStateControlEvents_SinkHelper : IGISNeedleStateControlEvents
    {
        public IGISNeedleStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IGISNeedleStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IGISNeedleStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IGISNeedleStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IGISNeedleStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IGISNeedleStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IGISNeedleStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IGISNeedleStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IGISNeedleStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Holds the cookie returned when this sink is advised on a connection point; it is needed
        /// to Unadvise exactly this sink and is zero until assigned.
        /// </summary>
        public int m_dwCookie;

        #region IGISNeedleStateControlEvents Members

        public void OnValueChanged(enGISNeedleState state)
        {
            // The null check matters because a connection point calls every method of the event
            // interface on each advised sink, while a sink usually has only one delegate set.
            if (this.m_OnValueChangedDelegate != null)
                this.m_OnValueChangedDelegate(state);
        }

        public void OnTargetValueChanged(enGISNeedleState state)
        {
            if (this.m_OnTargetValueChangedDelegate != null)
                this.m_OnTargetValueChangedDelegate(state);
        }

        public void OnFinished()
        {
            if (this.m_OnFinishedDelegate != null)
                this.m_OnFinishedDelegate();
        }

        public void OnControllableChanged(bool value)
        {
            if (this.m_OnControllableChangedDelegate != null)
                this.m_OnControllableChangedDelegate(value);
        }

        public void OnAbortableChanged(bool value)
        {
            if (this.m_OnAbortableChangedDelegate != null)
                this.m_OnAbortableChangedDelegate(value);
        }

        public void OnStateAllowedChanged(enGISNeedleState state)
        {
            if (this.m_OnStateAllowedChangedDelegate != null)
                this.m_OnStateAllowedChangedDelegate(state);
        }

        public void OnStateDisallowedChanged(enGISNeedleState state)
        {
            if (this.m_OnStateDisallowedChangedDelegate != null)
                this.m_OnStateDisallowedChangedDelegate(state);
        }

        public void OnError(int error)
        {
            if (this.m_OnErrorDelegate != null)
                this.m_OnErrorDelegate(error);
        }

        public void _OnSynchronizedChanged(int synchronized)
        {
            // The underscore-prefixed event follows the same rule, passing the int through
            // unchanged.
            if (this.m__OnSynchronizedChangedDelegate != null)
                this.m__OnSynchronizedChangedDelegate(synchronized);
        }

        internal IGISNeedleStateControlEvents_SinkHelper()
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
        #endregion
    }
}
