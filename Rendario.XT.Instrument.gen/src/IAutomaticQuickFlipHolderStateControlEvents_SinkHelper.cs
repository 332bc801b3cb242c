using Rendario.XT.Common.gen;
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Rendario.XT.Instrument.gen
{
    using ComTypes = System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// Wrapper class for event handling
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IAutomaticQuickFlipHolderStateControlEvents_SinkHelper : IAutomaticQuickFlipHolderStateControlEvents
    {
        #region IAutomaticQuickFlipHolderStateControlEvents Members

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler m_OnErrorDelegate;

        /// <summary>
        /// Gets and sets IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler events
        /// </summary>
        public IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;

        /// <summary>
        /// Event identifier
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Event occurs when OnValueChanged event is fired
        /// </summary>
        /// <param name="State"></param>
        public void OnValueChanged(enAutomaticQuickFlipHolderState State)
        {
            // Each handler field is checked separately, so any event whose delegate is unset is
            // silently ignored.
            if ((this.m_OnValueChangedDelegate != null))
            {
                this.m_OnValueChangedDelegate(State);
            }
        }

        /// <summary>
        /// Event occurs when OnTargetValueChanged event is fired
        /// </summary>
        /// <param name="State"></param>
        public void OnTargetValueChanged(enAutomaticQuickFlipHolderState State)
        {
            if ((this.m_OnTargetValueChangedDelegate != null))
            {
                this.m_OnTargetValueChangedDelegate(State);
            }
        }

        /// <summary>
        /// Event occurs when OnFinished event is fired
        /// </summary>
        public void OnFinished()
        {
            if ((this.m_OnFinishedDelegate != null))
            {
                // OnFinished carries no data; the handler is called with no arguments.
                this.m_OnFinishedDelegate();
            }
        }

        /// <summary>
        /// Event occurs when OnControllableChanged event is fired
        /// </summary>
        /// <param name="Value"></param>
        public void OnControllableChanged(bool Value)
        {
            if ((this.m_OnControllableChangedDelegate != null))
            {
                this.m_OnControllableChangedDelegate(Value);
            }
        }

        /// <summary>
        /// Event occurs when OnAbortableChanged event is fired
        /// </summary>
        /// <param name="Value"></param>
        public void OnAbortableChanged(bool Value)
        {
            if ((this.m_OnAbortableChangedDelegate != null))
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
        }

        /// <summary>
        /// Event occurs when OnStateAllowedChanged event is fired
        /// </summary>
        /// <param name="State"></param>
        public void OnStateAllowedChanged(enAutomaticQuickFlipHolderState State)
        {
            if ((this.m_OnStateAllowedChangedDelegate != null))
            {
                this.m_OnStateAllowedChangedDelegate(State);
            }
        }

        /// <summary>
        /// Event occurs when OnStateDisallowedChanged event is fired
        /// </summary>
        /// <param name="State"></param>
        public void OnStateDisallowedChanged(enAutomaticQuickFlipHolderState State)
        {
            if ((this.m_OnStateDisallowedChangedDelegate != null))
            {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
        }

        /// <summary>
        /// Event occurs when OnError event is fired
        /// </summary>
        /// <param name="Error"></param>
        public void OnError(System.Int32 Error)
        {
            if ((this.m_OnErrorDelegate != null))
            {
                // The error value is passed through as it came, with no interpretation here.
                this.m_OnErrorDelegate(Error);
            }
        }

        /// <summary>
        /// Event occurs when _OnSynchronizedChanged event is fired
        /// </summary>
        /// <param name="Value"></param>
        public void _OnSynchronizedChanged([In] int Value)
        {
            // The parameter is a plain int marked [In], unlike the bool used by the other flag
            // events, and is passed on unchanged.
            if ((this.m__OnSynchronizedChangedDelegate != null))
            {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
        }

        #endregion

        /// <summary>
        /// IAutomaticQuickFlipHolderStateControlEvents_SinkHelper constructor
        /// </summary>
        internal IAutomaticQuickFlipHolderStateControlEvents_SinkHelper()
        {
            // All nine delegates start as null; a sink forwards only the events whose delegates
            // are assigned afterwards.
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
