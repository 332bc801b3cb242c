// Sink helpers that an event provider creates and no file declares, in the pattern of those beside them:
// one delegate field per event of the source interface, each sink method calls its delegate.
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// Receives IElectronBeamLensModeControlEvents calls and forwards each one to the delegate
    /// stored for it. FHidden hides the class in type libraries. ClassInterfaceType.None stops a
    /// class interface from being generated, so COM reaches the object only through the event
    /// interface it implements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IElectronBeamLensModeControlEvents_SinkHelper : IElectronBeamLensModeControlEvents
    {
        /// <summary>
        /// The fields are public so the code that creates the sink can assign them after
        /// construction. A field left null turns its event into a no-op.
        /// </summary>
        public IElectronBeamLensModeControlEvents_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IElectronBeamLensModeControlEvents_OnFinishedEventHandler m_OnFinishedDelegate;
        public IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IElectronBeamLensModeControlEvents_OnErrorEventHandler m_OnErrorDelegate;
        /// <summary>
        /// Backs _OnSynchronizedChanged. The int value is passed through unchanged.
        /// </summary>
        public IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        /// <summary>
        /// Holds the cookie returned when this sink is advised on a connection point. It is the
        /// only handle for unadvising this same sink later. It stays 0 until the creator stores
        /// one.
        /// </summary>
        public int m_dwCookie;

        public void OnValueChanged([In] enELensMode State)
        {
            // The null check lets the sink take every event of the interface while only some
            // handlers are attached. Without it, an event with no handler would throw
            // NullReferenceException back toward the event source.
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate(State);
            }
        }

        public void OnTargetValueChanged([In] enELensMode State)
        {
            if (this.m_OnTargetValueChangedDelegate != null)
            {
                this.m_OnTargetValueChangedDelegate(State);
            }
        }

        public void OnFinished()
        {
            if (this.m_OnFinishedDelegate != null)
            {
                this.m_OnFinishedDelegate();
            }
        }

        public void OnControllableChanged([In] bool Value)
        {
            if (this.m_OnControllableChangedDelegate != null)
            {
                this.m_OnControllableChangedDelegate(Value);
            }
        }

        public void OnAbortableChanged([In] bool Value)
        {
            if (this.m_OnAbortableChangedDelegate != null)
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
        }

        public void OnStateAllowedChanged([In] enELensMode State)
        {
            if (this.m_OnStateAllowedChangedDelegate != null)
            {
                this.m_OnStateAllowedChangedDelegate(State);
            }
        }

        public void OnStateDisallowedChanged([In] enELensMode State)
        {
            if (this.m_OnStateDisallowedChangedDelegate != null)
            {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
        }

        /// <summary>
        /// MarshalAs(UnmanagedType.Error) marshals the int as an HRESULT. The handler gets the raw
        /// code, and no exception is raised from it here.
        /// </summary>
        public void OnError([In] [MarshalAs(UnmanagedType.Error)] int Error)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(Error);
            }
        }

        public void _OnSynchronizedChanged([In] int Value)
        {
            if (this.m__OnSynchronizedChangedDelegate != null)
            {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
        }

        /// <summary>
        /// Internal, so only this assembly can create sinks. The assignments repeat the field
        /// defaults, leaving a new sink with no handlers and a cookie of 0.
        /// </summary>
        internal IElectronBeamLensModeControlEvents_SinkHelper()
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

    /// <summary>
    /// Has the same shape as the lens-mode helper, but for IVacuumBakeOut_GIVBehavior_Events, with
    /// enVacuumBakeOut_GIVBehavior as the state type. InAttribute() is the same attribute as [In].
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IVacuumBakeOut_GIVBehavior_Events_SinkHelper : IVacuumBakeOut_GIVBehavior_Events
    {
        public IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler m_OnValueChangedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler m_OnTargetValueChangedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler m_OnFinishedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler m_OnControllableChangedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler m_OnAbortableChangedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler m_OnStateAllowedChangedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler m_OnStateDisallowedChangedDelegate;
        public IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler m_OnErrorDelegate;
        public IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler m__OnSynchronizedChangedDelegate;
        public int m_dwCookie;

        /// <summary>
        /// The state arrives in the source's enum type and reaches the handler unconverted.
        /// </summary>
        public void OnValueChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State)
        {
            if (this.m_OnValueChangedDelegate != null)
            {
                this.m_OnValueChangedDelegate(State);
            }
        }

        public void OnTargetValueChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State)
        {
            if (this.m_OnTargetValueChangedDelegate != null)
            {
                this.m_OnTargetValueChangedDelegate(State);
            }
        }

        public void OnFinished()
        {
            if (this.m_OnFinishedDelegate != null)
            {
                this.m_OnFinishedDelegate();
            }
        }

        /// <summary>
        /// The bool flags for controllable and abortable are forwarded as received. Nothing here
        /// checks whether the value actually changed.
        /// </summary>
        public void OnControllableChanged([InAttribute()] bool Value)
        {
            if (this.m_OnControllableChangedDelegate != null)
            {
                this.m_OnControllableChangedDelegate(Value);
            }
        }

        public void OnAbortableChanged([InAttribute()] bool Value)
        {
            if (this.m_OnAbortableChangedDelegate != null)
            {
                this.m_OnAbortableChangedDelegate(Value);
            }
        }

        public void OnStateAllowedChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State)
        {
            if (this.m_OnStateAllowedChangedDelegate != null)
            {
                this.m_OnStateAllowedChangedDelegate(State);
            }
        }

        public void OnStateDisallowedChanged([InAttribute()] enVacuumBakeOut_GIVBehavior State)
        {
            if (this.m_OnStateDisallowedChangedDelegate != null)
            {
                this.m_OnStateDisallowedChangedDelegate(State);
            }
        }

        /// <summary>
        /// As in the other helpers, the HRESULT-marshaled int is handed on as is.
        /// </summary>
        public void OnError([InAttribute()] [MarshalAs(UnmanagedType.Error)] int Error)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(Error);
            }
        }

        public void _OnSynchronizedChanged([InAttribute()] int Value)
        {
            if (this.m__OnSynchronizedChangedDelegate != null)
            {
                this.m__OnSynchronizedChangedDelegate(Value);
            }
        }

        /// <summary>
        /// Starts with every handler null, so events that arrive before any delegate is set are
        /// ignored.
        /// </summary>
        internal IVacuumBakeOut_GIVBehavior_Events_SinkHelper()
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

    /// <summary>
    /// A two-event helper covering errors and enPatternState changes. [In()] with empty parentheses
    /// is the same attribute as [In].
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IPatternRegularCrossSectionEvents_SinkHelper : IPatternRegularCrossSectionEvents
    {
        public IPatternRegularCrossSectionEvents_OnErrorEventHandler m_OnErrorDelegate;
        public IPatternRegularCrossSectionEvents_OnStateChangedEventHandler m_OnStateChangedDelegate;
        /// <summary>
        /// Cookie slot with the same role as in the other helpers: it is kept so the advised sink
        /// can be unadvised.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// The error code passes through without conversion. If no error handler is set, the call
        /// returns silently.
        /// </summary>
        public void OnError([In()] [MarshalAs(UnmanagedType.Error)] int Error)
        {
            if (this.m_OnErrorDelegate != null)
            {
                this.m_OnErrorDelegate(Error);
            }
        }

        public void OnStateChanged([In()] enPatternState State)
        {
            if (this.m_OnStateChangedDelegate != null)
            {
                this.m_OnStateChangedDelegate(State);
            }
        }

        /// <summary>
        /// Only two delegates need clearing because this interface has only two events.
        /// </summary>
        internal IPatternRegularCrossSectionEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OnErrorDelegate = null;
            this.m_OnStateChangedDelegate = null;
        }
    }
}
