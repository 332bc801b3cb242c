// The _Event members of each coclass, extern like its other members, so the coclasses implement the _Event interfaces.
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    public partial class PatternRegularCrossSectionClass
    {
        /// <summary>
        /// These add_ and remove_ methods carry the names C# would give an event's accessors, but
        /// they are plain methods with no event metadata. Callers therefore cannot write OnError +=
        /// h and must call add_OnError(h) or remove_OnError(h) directly, and Type.GetEvents does
        /// not list them. As extern methods they have no C# body; as virtual ones a subclass may
        /// override them, and a call through a base-class reference then reaches the override.
        /// </summary>
        public virtual extern void add_OnError(IPatternRegularCrossSectionEvents_OnErrorEventHandler h);
        /// <summary>
        /// remove_OnError takes the same delegate type as add_OnError, so a handler kept in one
        /// variable of that type can be passed to both methods.
        /// </summary>
        public virtual extern void remove_OnError(IPatternRegularCrossSectionEvents_OnErrorEventHandler h);
        /// <summary>
        /// OnStateChanged has its own delegate type, distinct from the OnError one. A method group
        /// converts to whichever delegate matches its signature, and an OnError handler cannot be
        /// passed here.
        /// </summary>
        public virtual extern void add_OnStateChanged(IPatternRegularCrossSectionEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IPatternRegularCrossSectionEvents_OnStateChangedEventHandler h);
    }

    public partial class AlexMementoClass
    {
        /// <summary>
        /// AlexMementoClass takes IMementoEvents_OnMementoChangedEventHandler, the same delegate
        /// type that MementoClass uses further down. One delegate instance of that type can be
        /// passed to the add_OnMementoChanged of either class.
        /// </summary>
        public virtual extern void add_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler h);
        /// <summary>
        /// Takes the same handler type as add_OnMementoChanged, so whatever was passed there can be
        /// passed back here.
        /// </summary>
        public virtual extern void remove_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler h);
    }

    public partial class TemperatureStageStateControlClass
    {
        /// <summary>
        /// Nine add/remove pairs follow in a fixed order: OnValueChanged, OnTargetValueChanged,
        /// OnFinished, OnControllableChanged, OnAbortableChanged, OnStateAllowedChanged,
        /// OnStateDisallowedChanged, OnError, _OnSynchronizedChanged. Many of the state-control
        /// classes below repeat that order. Inside this namespace the fully qualified handler names
        /// bind to the same types as the short names; the full form also holds if lookup would find
        /// a same-named type earlier.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler h);
        /// <summary>
        /// OnFinished and OnTargetValueChanged have separate delegate types, even where their
        /// signatures might match, because C# delegate types are not interchangeable by shape.
        /// </summary>
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler h);
        /// <summary>
        /// The controllable, abortable, allowed and disallowed events each get their own pair and
        /// their own handler type, so a caller attaches to each one separately.
        /// </summary>
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The OnError pair here takes ITemperatureStageStateControlEvents_OnErrorEventHandler.
        /// Error handlers written for other classes in this file use other delegate types and do
        /// not convert to this one.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The member name _OnSynchronizedChanged starts with an underscore, so the accessor-style
        /// name has two: add__OnSynchronizedChanged. An extern event named _OnSynchronizedChanged,
        /// as declared in ControlItemFegStateMachineClass, produces accessors with exactly these
        /// names.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class TiltXCorrectionClass
    {
        /// <summary>
        /// TiltXCorrectionClass exposes a single pair, for OnTiltXCorrectionParamsChanged, in the
        /// direct-call form with no += syntax.
        /// </summary>
        public virtual extern void add_OnTiltXCorrectionParamsChanged(ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler h);
        public virtual extern void remove_OnTiltXCorrectionParamsChanged(ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler h);
    }

    public partial class CompustageDeviceClass
    {
        /// <summary>
        /// The CompustageDeviceClass names have no On prefix, so the methods are add_StateChanged
        /// and so on. There are seven pairs: StateChanged, HomedAxesChanged, LockedAxesChanged,
        /// RodStateChanged, HomeableAxesChanged, HomingInProgressChanged and HomingProgressChanged.
        /// </summary>
        public virtual extern void add_StateChanged(ICompustageDeviceEvents_StateChangedEventHandler h);
        public virtual extern void remove_StateChanged(ICompustageDeviceEvents_StateChangedEventHandler h);
        public virtual extern void add_HomedAxesChanged(ICompustageDeviceEvents_HomedAxesChangedEventHandler h);
        public virtual extern void remove_HomedAxesChanged(ICompustageDeviceEvents_HomedAxesChangedEventHandler h);
        public virtual extern void add_LockedAxesChanged(ICompustageDeviceEvents_LockedAxesChangedEventHandler h);
        public virtual extern void remove_LockedAxesChanged(ICompustageDeviceEvents_LockedAxesChangedEventHandler h);
        /// <summary>
        /// RodStateChanged is the pair that BulkStageDeviceClass lacks; the other six member names
        /// appear in both classes, but with different ICompustageDeviceEvents and
        /// IBulkStageDeviceEvents delegate types.
        /// </summary>
        public virtual extern void add_RodStateChanged(ICompustageDeviceEvents_RodStateChangedEventHandler h);
        public virtual extern void remove_RodStateChanged(ICompustageDeviceEvents_RodStateChangedEventHandler h);
        public virtual extern void add_HomeableAxesChanged(ICompustageDeviceEvents_HomeableAxesChangedEventHandler h);
        public virtual extern void remove_HomeableAxesChanged(ICompustageDeviceEvents_HomeableAxesChangedEventHandler h);
        public virtual extern void add_HomingInProgressChanged(ICompustageDeviceEvents_HomingInProgressChangedEventHandler h);
        public virtual extern void remove_HomingInProgressChanged(ICompustageDeviceEvents_HomingInProgressChangedEventHandler h);
        /// <summary>
        /// HomingInProgressChanged and HomingProgressChanged are separate members with separate
        /// delegate types, although their names differ only by "In".
        /// </summary>
        public virtual extern void add_HomingProgressChanged(ICompustageDeviceEvents_HomingProgressChangedEventHandler h);
        public virtual extern void remove_HomingProgressChanged(ICompustageDeviceEvents_HomingProgressChangedEventHandler h);
    }

    public partial class ManipulatorClass
    {
        /// <summary>
        /// ManipulatorClass has three pairs: position, processing state and functionality state.
        /// Each takes its own IManipulatorEvents_ delegate type.
        /// </summary>
        public virtual extern void add_OnPositionChanged(IManipulatorEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(IManipulatorEvents_OnPositionChangedEventHandler h);
        public virtual extern void add_OnProcessingStateChanged(IManipulatorEvents_OnProcessingStateChangedEventHandler h);
        public virtual extern void remove_OnProcessingStateChanged(IManipulatorEvents_OnProcessingStateChangedEventHandler h);
        public virtual extern void add_OnFunctionalityStateChanged(IManipulatorEvents_OnFunctionalityStateChangedEventHandler h);
        public virtual extern void remove_OnFunctionalityStateChanged(IManipulatorEvents_OnFunctionalityStateChangedEventHandler h);
    }

    public partial class ControlItemDetectorTypeClass
    {
        /// <summary>
        /// ControlItemDetectorTypeClass has the nine-pair state-control set, in the same order as
        /// TemperatureStageStateControlClass, with handler types written in full.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore again comes from the leading underscore in _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class AutomaticQuickFlipSocketStateControlClass
    {
        /// <summary>
        /// AutomaticQuickFlipSocketStateControlClass has the nine-pair set, with
        /// IAutomaticQuickFlipSocketStateControlEvents_ handler types written with the full
        /// namespace.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The OnError pair's delegate type belongs only to this class's event set.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class PatternShapeClass
    {
        /// <summary>
        /// This class uses the event form instead of separate methods. A virtual extern event makes
        /// the compiler emit add_OnError and remove_OnError without bodies, plus event metadata, so
        /// callers use += and -=. An extern event is not field-like: it has no backing delegate
        /// field, so even code inside this class cannot invoke OnError or test it for null.
        /// PatternRectangleBaseClass.OnError uses this same delegate type.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternShapeEvents_OnErrorEventHandler OnError;
    }

    public partial class VacuumPurgeGasTypeClass
    {
        /// <summary>
        /// VacuumPurgeGasTypeClass has the nine-pair state-control set with unqualified
        /// IVacuumPurgeGasTypeEvents_ handler names, which resolve through this namespace.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumPurgeGasTypeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumPurgeGasTypeEvents_OnFinishedEventHandler h);
        /// <summary>
        /// The controllable and abortable pairs take distinct delegate types.
        /// </summary>
        public virtual extern void add_OnControllableChanged(IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IVacuumPurgeGasTypeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumPurgeGasTypeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore of _OnSynchronizedChanged yields add__ and remove__ here,
        /// matching the accessor names of an event with that name.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ParameterDBBeamTypeClass
    {
        /// <summary>
        /// ParameterDBBeamTypeClass offers only OnValueChanged, as a single add/remove pair.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterDBBeamTypeEvents_OnValueChangedEventHandler h);
        /// <summary>
        /// Pairs with add_OnValueChanged above, with the same delegate type.
        /// </summary>
        public virtual extern void remove_OnValueChanged(IParameterDBBeamTypeEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterEndpointAlgorithmTypeClass
    {
        /// <summary>
        /// The event form here means callers can write OnValueChanged += h. Being extern, it has no
        /// backing field, so the class itself cannot raise it through a delegate invocation.
        /// </summary>
        public virtual extern event IParameterEndpointAlgorithmTypeEvents_OnValueChangedEventHandler OnValueChanged;
    }

    public partial class ParameterEndpointSignalTypeClass
    {
        /// <summary>
        /// Same single-event shape as ParameterEndpointAlgorithmTypeClass, but the delegate type is
        /// IParameterEndpointSignalTypeEvents_, so handlers typed for one do not convert to the
        /// other.
        /// </summary>
        public virtual extern event IParameterEndpointSignalTypeEvents_OnValueChangedEventHandler OnValueChanged;
    }

    public partial class ParameterEndpointTypeClass
    {
        /// <summary>
        /// The handler type is written with its full namespace. It binds to the same type as the
        /// short name IParameterEndpointTypeEvents_OnValueChangedEventHandler would in this
        /// namespace.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_OnValueChangedEventHandler OnValueChanged;
    }

    public partial class ParameterFillStyleClass
    {
        /// <summary>
        /// ParameterFillStyleClass has one method pair for OnValueChanged, with no event syntax
        /// available to callers.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterFillStyleEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterFillStyleEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterMillModeClass
    {
        /// <summary>
        /// ParameterMillModeClass has one method pair, typed with
        /// IParameterMillModeEvents_OnValueChangedEventHandler.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterMillModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterMillModeEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterPolygonScanTypeClass
    {
        /// <summary>
        /// ParameterPolygonScanTypeClass has one method pair; callers pass the handler to
        /// add_OnValueChanged and later to remove_OnValueChanged.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterPolygonScanTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterPolygonScanTypeEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterRCSScanMethodClass
    {
        /// <summary>
        /// ParameterRCSScanMethodClass declares an extern event, so its subscription uses += and
        /// -=, unlike the neighbouring Parameter classes that use method pairs.
        /// </summary>
        public virtual extern event IParameterRCSScanMethodEvents_OnValueChangedEventHandler OnValueChanged;
    }

    public partial class ParameterRectangularScanDirectionClass
    {
        /// <summary>
        /// ParameterRectangularScanDirectionClass has one method pair with its own delegate type.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterRectangularScanTypeClass
    {
        /// <summary>
        /// The same single pair shape as above, with the handler type written in full.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterScanDirectionClass
    {
        /// <summary>
        /// ParameterScanDirectionClass has one method pair; IParameterScanDirectionEvents_ differs
        /// from the rectangular and circular scan direction handler types.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterScanDirectionEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterScanDirectionEvents_OnValueChangedEventHandler h);
    }

    public partial class PatternBitmapClass
    {
        /// <summary>
        /// PatternBitmapClass has two pairs, OnError and OnStateChanged, the same member names that
        /// PatternCircleClass declares as events.
        /// </summary>
        public virtual extern void add_OnError(IPatternBitmapEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IPatternBitmapEvents_OnErrorEventHandler h);
        /// <summary>
        /// The state-change pair takes IPatternBitmapEvents_OnStateChangedEventHandler.
        /// </summary>
        public virtual extern void add_OnStateChanged(IPatternBitmapEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IPatternBitmapEvents_OnStateChangedEventHandler h);
    }

    public partial class PatternCircleClass
    {
        /// <summary>
        /// PatternCircleClass declares OnError and OnStateChanged as extern events, so callers use
        /// += and -=, while PatternBitmapClass exposes the same names only as methods.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternCircleEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// As an extern event, OnStateChanged gets compiler-emitted add_OnStateChanged and
        /// remove_OnStateChanged accessors with no bodies.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternCircleEvents_OnStateChangedEventHandler OnStateChanged;
    }

    public partial class PatternCleaningCrossSectionClass
    {
        /// <summary>
        /// PatternCleaningCrossSectionClass exposes OnError and OnStateChanged as two method pairs
        /// typed with IPatternCleaningCrossSectionEvents_.
        /// </summary>
        public virtual extern void add_OnError(IPatternCleaningCrossSectionEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IPatternCleaningCrossSectionEvents_OnErrorEventHandler h);
        /// <summary>
        /// The state-change pair has its own delegate type, separate from the error one.
        /// </summary>
        public virtual extern void add_OnStateChanged(IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler h);
    }

    public partial class PatternEngine2Class
    {
        /// <summary>
        /// PatternEngine2Class declares thirteen extern events, all typed with
        /// IPatternEngineEvents_ delegates. PatternEngineClass declares the identical list, so one
        /// delegate instance of each type can be attached to either class with +=.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnProgressChangedEventHandler OnProgressChanged;
        /// <summary>
        /// OnActivePatternChanged is a separate event from OnPatternProgressChanged; each needs its
        /// own subscription.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnActivePatternChangedEventHandler OnActivePatternChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressChangedEventHandler OnPatternProgressChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnRemainingTimeChangedEventHandler OnRemainingTimeChanged;
        /// <summary>
        /// The cleaning cross-section events come as inter-line progress, intra-line progress,
        /// forced to next line and, further down, forced to previous line. Each has its own
        /// delegate type.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionInterLineProgressChangedEventHandler OnCleaningCrossSectionInterLineProgressChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionIntraLineProgressChangedEventHandler OnCleaningCrossSectionIntraLineProgressChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToNextLineEventHandler OnCleaningCrossSectionForcedToNextLine;
        /// <summary>
        /// OnElapsedTimeChanged and OnRemainingTimeChanged are separate events with separate
        /// delegate types.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnElapsedTimeChangedEventHandler OnElapsedTimeChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToPreviousLineEventHandler OnCleaningCrossSectionForcedToPreviousLine;
        /// <summary>
        /// OnPatternProgressFloatChanged is a separate event from OnPatternProgressChanged, and its
        /// delegate type differs, so a handler for one cannot be used for the other.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressFloatChangedEventHandler OnPatternProgressFloatChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternPassesDoneChangedEventHandler OnPatternPassesDoneChanged;
        /// <summary>
        /// OnEndpointDetected is the last of the thirteen events, in the same position as in
        /// PatternEngineClass.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnEndpointDetectedEventHandler OnEndpointDetected;
    }

    public partial class PatternEngineClass
    {
        /// <summary>
        /// Same thirteen events in the same order and with the same delegate types as
        /// PatternEngine2Class, so code written against one class's event list matches the other's.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnProgressChangedEventHandler OnProgressChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnActivePatternChangedEventHandler OnActivePatternChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressChangedEventHandler OnPatternProgressChanged;
        /// <summary>
        /// The remaining-time event uses the same delegate type as
        /// PatternEngine2Class.OnRemainingTimeChanged.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnRemainingTimeChangedEventHandler OnRemainingTimeChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionInterLineProgressChangedEventHandler OnCleaningCrossSectionInterLineProgressChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionIntraLineProgressChangedEventHandler OnCleaningCrossSectionIntraLineProgressChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToNextLineEventHandler OnCleaningCrossSectionForcedToNextLine;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnElapsedTimeChangedEventHandler OnElapsedTimeChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToPreviousLineEventHandler OnCleaningCrossSectionForcedToPreviousLine;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressFloatChangedEventHandler OnPatternProgressFloatChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternPassesDoneChangedEventHandler OnPatternPassesDoneChanged;
        /// <summary>
        /// OnEndpointDetected shares its delegate type with the PatternEngine2Class event of that
        /// name.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnEndpointDetectedEventHandler OnEndpointDetected;
    }

    public partial class PatternEnginesClass
    {
        /// <summary>
        /// PatternEnginesClass takes IPatternEnginesEvents_OnStateChangedEventHandler. It is a
        /// different delegate type from IPatternEngineEvents_OnStateChangedEventHandler, and it is
        /// exposed as a method pair, not an event.
        /// </summary>
        public virtual extern void add_OnStateChanged(IPatternEnginesEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IPatternEnginesEvents_OnStateChangedEventHandler h);
    }

    public partial class PatternRectangleClass
    {
        /// <summary>
        /// PatternRectangleClass declares its two events with IPatternRectangleEvents_ types, not
        /// the IPatternShapeEvents_ type used by PatternRectangleBaseClass.OnError.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternRectangleEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The extern event has no backing field, so the class cannot invoke OnStateChanged as a
        /// delegate.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternRectangleEvents_OnStateChangedEventHandler OnStateChanged;
    }

    public partial class CDEMClass
    {
        /// <summary>
        /// CDEMClass declares three extern events with IDetectorEvents_ delegate types:
        /// description, selectable and enabled changes. The detector classes in this file (ICE,
        /// QuadBSD, SED, SICD, STEM3, ESEM, ETD, TLD, TLD3, NOC and IRCameraDetector) declare the
        /// same three, so one handler set can serve them all.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        /// <summary>
        /// OnDetectorSelectableChanged uses the same delegate type across all the detector classes
        /// listed above.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class ControlItemDetectorModeClass
    {
        /// <summary>
        /// ControlItemDetectorModeClass has the nine-pair state-control set with fully qualified
        /// IControlItemDetectorModeEvents_ handler types. These are distinct from
        /// ControlItemDetectorTypeClass's handler types.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes the mode class's own error delegate type.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class PatternPolygonClass
    {
        /// <summary>
        /// PatternPolygonClass exposes error and state-change subscription as method pairs typed
        /// with IPatternPolygonEvents_.
        /// </summary>
        public virtual extern void add_OnError(IPatternPolygonEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IPatternPolygonEvents_OnErrorEventHandler h);
        /// <summary>
        /// The state pair is separate from the error pair, and each has its own handler type.
        /// </summary>
        public virtual extern void add_OnStateChanged(IPatternPolygonEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IPatternPolygonEvents_OnStateChangedEventHandler h);
    }

    public partial class PatternListClass
    {
        /// <summary>
        /// PatternListClass has two pairs, one for OnPatternAdded and one for OnPatternRemoved,
        /// each with its own delegate type.
        /// </summary>
        public virtual extern void add_OnPatternAdded(IPatternListEvents_OnPatternAddedEventHandler h);
        public virtual extern void remove_OnPatternAdded(IPatternListEvents_OnPatternAddedEventHandler h);
        /// <summary>
        /// A handler passed to add_OnPatternAdded cannot be passed here, because the removal event
        /// uses IPatternListEvents_OnPatternRemovedEventHandler.
        /// </summary>
        public virtual extern void add_OnPatternRemoved(IPatternListEvents_OnPatternRemovedEventHandler h);
        public virtual extern void remove_OnPatternRemoved(IPatternListEvents_OnPatternRemovedEventHandler h);
    }

    public partial class ControlItemFegStateMachineClass
    {
        /// <summary>
        /// ControlItemFegStateMachineClass declares the nine state-control members as extern events
        /// instead of method pairs. Callers use += and -=, and the compiler-emitted accessor names
        /// match the add_/remove_ methods of the method-form classes.
        /// </summary>
        public virtual extern event IControlItemFegStateMachineEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IControlItemFegStateMachineEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event IControlItemFegStateMachineEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event IControlItemFegStateMachineEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event IControlItemFegStateMachineEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event IControlItemFegStateMachineEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event IControlItemFegStateMachineEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        /// <summary>
        /// OnError here is an extern event, so it has no backing field, and the class cannot raise
        /// it by invoking a delegate.
        /// </summary>
        public virtual extern event IControlItemFegStateMachineEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// An event named _OnSynchronizedChanged yields accessors add__OnSynchronizedChanged and
        /// remove__OnSynchronizedChanged, the double-underscore names the method-form classes
        /// declare by hand.
        /// </summary>
        public virtual extern event IControlItemFegStateMachineEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class TungstenElectronBeamClass
    {
        /// <summary>
        /// TungstenElectronBeamClass takes ICPBeamEvents_ handler types. ElectronBeamClass,
        /// FEGElectronBeamClass and IonBeamClass take the same ones, so a single delegate per event
        /// type can be passed to any of the four.
        /// </summary>
        public virtual extern void add_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The scan-patterning state pair is separate from the plain state pair.
        /// </summary>
        public virtual extern void add_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void remove_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        /// <summary>
        /// The expected-beam-currents pair uses its own ICPBeamEvents_ delegate type.
        /// </summary>
        public virtual extern void add_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
        public virtual extern void remove_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
    }

    public partial class TemperatureStageRecordingRecorderClass
    {
        /// <summary>
        /// TemperatureStageRecordingRecorderClass declares two extern events, disk-full and state
        /// change, with += and -= subscription and no backing field.
        /// </summary>
        public virtual extern event ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventDiskFullEventHandler OnTemperatureStageRecordingRecorderEventDiskFull;
        public virtual extern event ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventStateChangedEventHandler OnTemperatureStageRecordingRecorderEventStateChanged;
    }

    public partial class ICEClass
    {
        /// <summary>
        /// ICEClass declares the same three IDetectorEvents_ events as CDEMClass.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class VacuumIgpClass
    {
        /// <summary>
        /// VacuumIgpClass has four pairs: state, pressure band, pressure and colour.
        /// VacuumGaugeClass has the same four member names with IVacuumGaugeEvents_ types, which do
        /// not convert to these.
        /// </summary>
        public virtual extern void add_OnStateChanged(IVacuumIgpEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IVacuumIgpEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnPressureBandChanged(IVacuumIgpEvents_OnPressureBandChangedEventHandler h);
        public virtual extern void remove_OnPressureBandChanged(IVacuumIgpEvents_OnPressureBandChangedEventHandler h);
        /// <summary>
        /// The pressure pair is separate from the pressure-band pair, and each has its own delegate
        /// type.
        /// </summary>
        public virtual extern void add_OnPressureChanged(IVacuumIgpEvents_OnPressureChangedEventHandler h);
        public virtual extern void remove_OnPressureChanged(IVacuumIgpEvents_OnPressureChangedEventHandler h);
        /// <summary>
        /// OnColorChanged appears in several vacuum classes, each with a class-specific delegate
        /// type.
        /// </summary>
        public virtual extern void add_OnColorChanged(IVacuumIgpEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(IVacuumIgpEvents_OnColorChangedEventHandler h);
    }

    public partial class TemperatureStageBiasPresetControlClass
    {
        /// <summary>
        /// TemperatureStageBiasPresetControlClass has the nine-pair state-control set with short
        /// ITemperatureStageBiasPresetControlEvents_ names.
        /// </summary>
        public virtual extern void add_OnValueChanged(ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore in _OnSynchronizedChanged gives these method names their double
        /// underscore.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class CoFibGunControlClass
    {
        /// <summary>
        /// CoFibGunControlClass uses IFibGunControlEvents_ handler types. Its error member is
        /// OnErrorChanged, not OnError, so its methods are add_OnErrorChanged and
        /// remove_OnErrorChanged.
        /// </summary>
        public virtual extern void add_OnStateChanged(IFibGunControlEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IFibGunControlEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The maintain-window status pair has its own delegate type.
        /// </summary>
        public virtual extern void add_OnMaintainWindowStatusChanged(IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler h);
        public virtual extern void remove_OnMaintainWindowStatusChanged(IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler h);
        /// <summary>
        /// Note the name OnErrorChanged; the add_OnError naming found in other classes does not
        /// apply to this class.
        /// </summary>
        public virtual extern void add_OnErrorChanged(IFibGunControlEvents_OnErrorChangedEventHandler h);
        public virtual extern void remove_OnErrorChanged(IFibGunControlEvents_OnErrorChangedEventHandler h);
    }

    public partial class PatternGroupClass
    {
        /// <summary>
        /// PatternGroupClass takes IPatternShapeEvents_OnErrorEventHandler_2. The _2 suffix makes
        /// it a different delegate type from IPatternShapeEvents_OnErrorEventHandler used by
        /// PatternShapeClass, so handlers of one type cannot be passed where the other is expected.
        /// </summary>
        public virtual extern void add_OnError(IPatternShapeEvents_OnErrorEventHandler_2 h);
        public virtual extern void remove_OnError(IPatternShapeEvents_OnErrorEventHandler_2 h);
    }

    public partial class VacuumRotaryPumpClass
    {
        /// <summary>
        /// VacuumRotaryPumpClass has three pairs: state, speed mode and colour.
        /// </summary>
        public virtual extern void add_OnStateChanged(IVacuumRotaryPumpEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IVacuumRotaryPumpEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The speed-mode pair takes IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler.
        /// </summary>
        public virtual extern void add_OnSpeedModeChanged(IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler h);
        public virtual extern void remove_OnSpeedModeChanged(IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler h);
        public virtual extern void add_OnColorChanged(IVacuumRotaryPumpEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(IVacuumRotaryPumpEvents_OnColorChangedEventHandler h);
    }

    public partial class VacuumSensorOnOffClass
    {
        /// <summary>
        /// VacuumSensorOnOffClass has two pairs, state and colour, typed with
        /// IVacuumSensorOnOffEvents_.
        /// </summary>
        public virtual extern void add_OnStateChanged(IVacuumSensorOnOffEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IVacuumSensorOnOffEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnColorChanged(IVacuumSensorOnOffEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(IVacuumSensorOnOffEvents_OnColorChangedEventHandler h);
    }

    public partial class VacuumTurboPumpClass
    {
        /// <summary>
        /// The global:: prefix makes lookup start from the global namespace, so this handler name
        /// binds to Rendario.XT.Instrument.gen even if a nearer scope declared something called
        /// Rendario. VacuumTurboPumpClass has six pairs: state, speed-ready signal, speed
        /// percentage, standby mode, fan-state mode and colour.
        /// </summary>
        public virtual extern void add_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnSpeedReadySignalChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler h);
        public virtual extern void remove_OnSpeedReadySignalChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler h);
        /// <summary>
        /// The speed-percentage and speed-ready-signal pairs are separate, each with its own
        /// delegate type.
        /// </summary>
        public virtual extern void add_OnSpeedPercentageChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler h);
        public virtual extern void remove_OnSpeedPercentageChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler h);
        public virtual extern void add_OnStandbyModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler h);
        public virtual extern void remove_OnStandbyModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler h);
        /// <summary>
        /// The fan-state mode pair takes its own IVacuumTurboPumpEvents_ delegate type.
        /// </summary>
        public virtual extern void add_OnFanStateModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler h);
        public virtual extern void remove_OnFanStateModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler h);
        public virtual extern void add_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler h);
    }

    public partial class VacuumValveClass
    {
        /// <summary>
        /// VacuumValveClass has three pairs: state, frozen state (spelled OnFreezedStateChanged)
        /// and colour.
        /// </summary>
        public virtual extern void add_OnStateChanged(IVacuumValveEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IVacuumValveEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The method names follow the OnFreezedStateChanged spelling, and callers must use it as
        /// written.
        /// </summary>
        public virtual extern void add_OnFreezedStateChanged(IVacuumValveEvents_OnFreezedStateChangedEventHandler h);
        public virtual extern void remove_OnFreezedStateChanged(IVacuumValveEvents_OnFreezedStateChangedEventHandler h);
        public virtual extern void add_OnColorChanged(IVacuumValveEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(IVacuumValveEvents_OnColorChangedEventHandler h);
    }

    public partial class ConsumableListClass
    {
        /// <summary>
        /// ConsumableListClass declares four extern events: entry added, updated, retracted and
        /// tick. Callers use += and -=.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryAddedEventHandler OnConsumableListEntryAdded;
        public virtual extern event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryUpdatedEventHandler OnConsumableListEntryUpdated;
        public virtual extern event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryRetractedEventHandler OnConsumableListEntryRetracted;
        /// <summary>
        /// OnConsumableListEntryTick has its own delegate type, separate from the add, update and
        /// retract events.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryTickEventHandler OnConsumableListEntryTick;
    }

    public partial class ActiveStageStateControlClass
    {
        /// <summary>
        /// Inside namespace Rendario.XT.Instrument.gen, the prefix gen. is found as a namespace of
        /// the enclosing Rendario.XT.Instrument. So gen.IActiveStageStateControlEvents_... names
        /// this namespace's type, the same one the unqualified name would bind to.
        /// </summary>
        public virtual extern void add_OnValueChanged(gen.IActiveStageStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(gen.IActiveStageStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(gen.IActiveStageStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(gen.IActiveStageStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair uses the gen.-qualified error delegate of the active stage state control.
        /// </summary>
        public virtual extern void add_OnError(gen.IActiveStageStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(gen.IActiveStageStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore in _OnSynchronizedChanged produces the double underscore.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ControlItemHolderPresenceStateClass
    {
        /// <summary>
        /// ControlItemHolderPresenceStateClass has the nine-pair state-control set with short
        /// handler names.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemHolderPresenceStateEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemHolderPresenceStateEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IControlItemHolderPresenceStateEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(IControlItemHolderPresenceStateEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemHolderPresenceStateEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class TemperatureStageRecordingClass
    {
        /// <summary>
        /// TemperatureStageRecordingClass has two pairs, samples-count changed and data lost. Their
        /// handler types are separate from those of TemperatureStageRecordingRecorderClass, which
        /// uses extern events.
        /// </summary>
        public virtual extern void add_OnTemperatureStageRecordingEventSamplesCountChanged(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler h);
        public virtual extern void remove_OnTemperatureStageRecordingEventSamplesCountChanged(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler h);
        /// <summary>
        /// The data-lost pair takes its own delegate type.
        /// </summary>
        public virtual extern void add_OnTemperatureStageRecordingEventDataLost(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler h);
        public virtual extern void remove_OnTemperatureStageRecordingEventDataLost(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler h);
    }

    public partial class VacuumNeedleValveClass
    {
        /// <summary>
        /// VacuumNeedleValveClass has three pairs: state, value and colour. OnValueChanged here is
        /// typed IVacuumNeedleValveEvents_, not a state-control delegate.
        /// </summary>
        public virtual extern void add_OnStateChanged(IVacuumNeedleValveEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IVacuumNeedleValveEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnValueChanged(IVacuumNeedleValveEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumNeedleValveEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnColorChanged(IVacuumNeedleValveEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(IVacuumNeedleValveEvents_OnColorChangedEventHandler h);
    }

    public partial class VacuumGasTypeClass
    {
        /// <summary>
        /// VacuumGasTypeClass has the nine-pair state-control set, typed with
        /// IVacuumGasTypeEvents_.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumGasTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumGasTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumGasTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumGasTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumGasTypeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumGasTypeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IVacuumGasTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumGasTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumGasTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumGasTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IVacuumGasTypeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumGasTypeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double-underscore name again comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class Positioning2Class
    {
        /// <summary>
        /// Positioning2Class declares two extern events, state change and new binary message, both
        /// typed with IPositioning2Events_.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPositioning2Events_OnPositioning2StateChangedEventHandler OnPositioning2StateChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IPositioning2Events_OnNewPositioningBinaryMessageEventHandler OnNewPositioningBinaryMessage;
    }

    public partial class PositioningClass
    {
        /// <summary>
        /// PositioningClass declares nine extern events with IDBPositioningEvents_ delegate types.
        /// The state member is named OnStateChange, not OnStateChanged, so += must use that exact
        /// name.
        /// </summary>
        public virtual extern event IDBPositioningEvents_OnPositionChangedEventHandler OnPositionChanged;
        public virtual extern event IDBPositioningEvents_OnUserLimitsChangedEventHandler OnUserLimitsChanged;
        public virtual extern event IDBPositioningEvents_OnStateChangeEventHandler OnStateChange;
        /// <summary>
        /// OnError here takes IDBPositioningEvents_OnErrorEventHandler, distinct from every other
        /// error delegate in this file.
        /// </summary>
        public virtual extern event IDBPositioningEvents_OnErrorEventHandler OnError;
        public virtual extern event IDBPositioningEvents_OnProgressChangedEventHandler OnProgressChanged;
        /// <summary>
        /// OnApproachingUserLimit and OnReachedUserLimit are separate events, and both differ from
        /// OnUserLimitsChanged.
        /// </summary>
        public virtual extern event IDBPositioningEvents_OnApproachingUserLimitEventHandler OnApproachingUserLimit;
        public virtual extern event IDBPositioningEvents_OnReachedUserLimitEventHandler OnReachedUserLimit;
        public virtual extern event IDBPositioningEvents_OnActiveStageChangedEventHandler OnActiveStageChanged;
        /// <summary>
        /// OnTransformChanged is the last of the nine events, with its own delegate type.
        /// </summary>
        public virtual extern event IDBPositioningEvents_OnTransformChangedEventHandler OnTransformChanged;
    }

    public partial class QuadBSDClass
    {
        /// <summary>
        /// QuadBSDClass has the same three detector events as CDEMClass.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class ReducedAreaSettingsClass
    {
        /// <summary>
        /// ReducedAreaSettingsClass has two pairs, resolution and position. LineModeSettingsClass
        /// uses the same member names with its own ILineModeSettingsEvents_ types.
        /// </summary>
        public virtual extern void add_OnResolutionChanged(IReducedAreaSettingsEvents_OnResolutionChangedEventHandler h);
        public virtual extern void remove_OnResolutionChanged(IReducedAreaSettingsEvents_OnResolutionChangedEventHandler h);
        /// <summary>
        /// The position pair takes IReducedAreaSettingsEvents_OnPositionChangedEventHandler.
        /// </summary>
        public virtual extern void add_OnPositionChanged(IReducedAreaSettingsEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(IReducedAreaSettingsEvents_OnPositionChangedEventHandler h);
    }

    public partial class RetractableDetectorClass
    {
        /// <summary>
        /// RetractableDetectorClass has four pairs: state, insert allowed, retract allowed and
        /// connected. RetractableDeviceClass has the first three names but with
        /// IRetractableDeviceEvents_ types.
        /// </summary>
        public virtual extern void add_OnStateChanged(IRetractableDetectorEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IRetractableDetectorEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnInsertAllowedChanged(IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler h);
        public virtual extern void remove_OnInsertAllowedChanged(IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler h);
        public virtual extern void add_OnRetractAllowedChanged(IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler h);
        public virtual extern void remove_OnRetractAllowedChanged(IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler h);
        /// <summary>
        /// OnConnectedChanged is the pair RetractableDeviceClass lacks.
        /// </summary>
        public virtual extern void add_OnConnectedChanged(IRetractableDetectorEvents_OnConnectedChangedEventHandler h);
        public virtual extern void remove_OnConnectedChanged(IRetractableDetectorEvents_OnConnectedChangedEventHandler h);
    }

    public partial class RetractableDeviceClass
    {
        /// <summary>
        /// RetractableDeviceClass has three pairs. MultiGisNozzleClass reuses these same
        /// IRetractableDeviceEvents_ delegate types, so handlers of these types fit both classes.
        /// </summary>
        public virtual extern void add_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler h);
        public virtual extern void remove_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler h);
        /// <summary>
        /// The retract-allowed pair is separate from the insert-allowed pair.
        /// </summary>
        public virtual extern void add_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler h);
        public virtual extern void remove_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler h);
    }

    public partial class RetractableStemStateControlClass
    {
        /// <summary>
        /// RetractableStemStateControlClass takes handler types named
        /// IRetractableStateControlEvents_, not ones named after the class itself. It has the
        /// nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IRetractableStateControlEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class SEDClass
    {
        /// <summary>
        /// SEDClass declares the three shared IDetectorEvents_ events.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class SICDClass
    {
        /// <summary>
        /// SICDClass declares the same three detector events with the same delegate types.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class STEM3Class
    {
        /// <summary>
        /// STEM3Class declares the three shared detector events.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class SampleControl2Class
    {
        /// <summary>
        /// SampleControl2Class has four pairs: available samples, active sample, allowed samples
        /// and allowed positions. SampleControlClass has the first three with its own
        /// ISampleControlEvents_ types.
        /// </summary>
        public virtual extern void add_AvailableSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler h);
        public virtual extern void remove_AvailableSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler h);
        public virtual extern void add_ActiveSampleChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler h);
        public virtual extern void remove_ActiveSampleChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler h);
        public virtual extern void add_AllowedSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler h);
        public virtual extern void remove_AllowedSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler h);
        /// <summary>
        /// AllowedPositionsChanged appears only in SampleControl2Class.
        /// </summary>
        public virtual extern void add_AllowedPositionsChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler h);
        public virtual extern void remove_AllowedPositionsChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler h);
    }

    public partial class SampleControlClass
    {
        /// <summary>
        /// SampleControlClass has three pairs typed with ISampleControlEvents_. Handlers built for
        /// SampleControl2Class do not convert to these types.
        /// </summary>
        public virtual extern void add_AvailableSamplesChanged(ISampleControlEvents_AvailableSamplesChangedEventHandler h);
        public virtual extern void remove_AvailableSamplesChanged(ISampleControlEvents_AvailableSamplesChangedEventHandler h);
        public virtual extern void add_ActiveSampleChanged(ISampleControlEvents_ActiveSampleChangedEventHandler h);
        public virtual extern void remove_ActiveSampleChanged(ISampleControlEvents_ActiveSampleChangedEventHandler h);
        public virtual extern void add_AllowedSamplesChanged(ISampleControlEvents_AllowedSamplesChangedEventHandler h);
        public virtual extern void remove_AllowedSamplesChanged(ISampleControlEvents_AllowedSamplesChangedEventHandler h);
    }

    public partial class ControlItemExternalTransferStateClass
    {
        /// <summary>
        /// ControlItemExternalTransferStateClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemExternalTransferStateEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemExternalTransferStateEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemExternalTransferStateEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemExternalTransferStateEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IControlItemExternalTransferStateEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemExternalTransferStateEvents_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore of _OnSynchronizedChanged produces the double underscore in this
        /// pair.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class AlignmentProcedureClass
    {
        /// <summary>
        /// AlignmentProcedureClass has two pairs: allowed changed and current step changed.
        /// </summary>
        public virtual extern void add_OnAllowedChanged(IAlignmentProcedureEvents_OnAllowedChangedEventHandler h);
        public virtual extern void remove_OnAllowedChanged(IAlignmentProcedureEvents_OnAllowedChangedEventHandler h);
        /// <summary>
        /// The current-step pair takes its own delegate type.
        /// </summary>
        public virtual extern void add_OnCurrentStepChanged(IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler h);
        public virtual extern void remove_OnCurrentStepChanged(IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler h);
    }

    public partial class PeriodicMeasurementClass
    {
        /// <summary>
        /// PeriodicMeasurementClass declares a single extern event, so subscription uses += and the
        /// class holds no delegate field for it.
        /// </summary>
        public virtual extern event IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler OnMeasurementChanged;
    }

    public partial class DBBeamPositioningClass
    {
        /// <summary>
        /// DBBeamPositioningClass takes IDBBeamPositioningEvents_OnPositionChangedEventHandler.
        /// DBInfraredBeamPositioningClass, DBIonBeamPositioningClass and
        /// DBElectronBeamPositioningClass take the same type, so one delegate fits all four.
        /// </summary>
        public virtual extern void add_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
    }

    public partial class LeakCurrentPredictorClass
    {
        /// <summary>
        /// LeakCurrentPredictorClass declares one extern event, OnValueChanged, typed with
        /// ILeakCurrentPredictorEvents_.
        /// </summary>
        public virtual extern event ILeakCurrentPredictorEvents_OnValueChangedEventHandler OnValueChanged;
    }

    public partial class BeamOnEdgeClass
    {
        /// <summary>
        /// BeamOnEdgeClass has three pairs: parameter changed, scan start and scan stop.
        /// </summary>
        public virtual extern void add_OnBeamOnEdgeParameterChanged(IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler h);
        public virtual extern void remove_OnBeamOnEdgeParameterChanged(IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler h);
        /// <summary>
        /// Scan start and scan stop are separate pairs with separate delegate types.
        /// </summary>
        public virtual extern void add_OnBeamOnEdgeScanStart(IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler h);
        public virtual extern void remove_OnBeamOnEdgeScanStart(IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler h);
        public virtual extern void add_OnBeamOnEdgeScanStop(IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler h);
        public virtual extern void remove_OnBeamOnEdgeScanStop(IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler h);
    }

    public partial class ControlItemSemOpticalModeClass
    {
        /// <summary>
        /// ControlItemSemOpticalModeClass has the nine-pair state-control set with short
        /// IControlItemSemOpticalModeEvents_ names.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemSemOpticalModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemSemOpticalModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemSemOpticalModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemSemOpticalModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes this class's own error delegate type.
        /// </summary>
        public virtual extern void add_OnError(IControlItemSemOpticalModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemSemOpticalModeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class SpecimenShapeStateControlClass
    {
        /// <summary>
        /// SpecimenShapeStateControlClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(ISpecimenShapeStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(ISpecimenShapeStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(ISpecimenShapeStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(ISpecimenShapeStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(ISpecimenShapeStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(ISpecimenShapeStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore follows from the member name _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ActiveStageClass
    {
        /// <summary>
        /// ActiveStageClass has a single pair with no On prefix, ActiveStageChanged. Its delegate
        /// type is separate from ActiveStageStateControlClass's value-changed type.
        /// </summary>
        public virtual extern void add_ActiveStageChanged(Rendario.XT.Instrument.gen.IActiveStageEvents_ActiveStageChangedEventHandler h);
        public virtual extern void remove_ActiveStageChanged(Rendario.XT.Instrument.gen.IActiveStageEvents_ActiveStageChangedEventHandler h);
    }

    public partial class TemperatureStagePreferenceStateControlClass
    {
        /// <summary>
        /// TemperatureStagePreferenceStateControlClass has the nine-pair state-control set with
        /// short names.
        /// </summary>
        public virtual extern void add_OnValueChanged(ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ControlItemPoleTipClass
    {
        /// <summary>
        /// ControlItemPoleTipClass has the nine-pair state-control set, with handler types written
        /// in full; these bind to the same types as the short names in this namespace.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes the pole tip's own error delegate type.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class AutomaticQuickFlipGridHolderControlClass
    {
        /// <summary>
        /// AutomaticQuickFlipGridHolderControlClass has five pairs: grid holders, their states,
        /// controllability info, flip action state and flip progress.
        /// AutomaticQuickFlipGridHolderControl2Class takes the identical
        /// IAutomaticQuickFlipGridHolderControlEvents_ types.
        /// </summary>
        public virtual extern void add_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler h);
        public virtual extern void remove_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler h);
        public virtual extern void add_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler h);
        public virtual extern void remove_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler h);
        public virtual extern void add_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler h);
        public virtual extern void remove_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler h);
        /// <summary>
        /// The flip action-state pair and the flip progress pair below are separate subscriptions.
        /// </summary>
        public virtual extern void add_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler h);
        public virtual extern void remove_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler h);
        public virtual extern void add_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler h);
        public virtual extern void remove_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler h);
    }

    public partial class VacuumBakeOutEColumnHeaterClass
    {
        /// <summary>
        /// VacuumBakeOutEColumnHeaterClass declares the nine state-control members as extern
        /// events. Their IVacuumBakeOut_EColumnHeaterBehavior_Events_ types differ from the
        /// IVacuumBakeOut_GIVBehavior_Events_ types of VacuumBakeOutClass.
        /// </summary>
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnFinishedEventHandler OnFinished;
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        /// <summary>
        /// OnError is an extern event, so it has no backing field and the class cannot invoke it.
        /// </summary>
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnErrorEventHandler OnError;
        /// <summary>
        /// The event name _OnSynchronizedChanged makes the compiler emit add__OnSynchronizedChanged
        /// and remove__OnSynchronizedChanged.
        /// </summary>
        public virtual extern event IVacuumBakeOut_EColumnHeaterBehavior_Events__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class VacuumBakeOutModeClass
    {
        /// <summary>
        /// VacuumBakeOutModeClass declares the nine state-control members as extern events with
        /// IVacuumBakeOutModeEvents_ types, so callers subscribe with += and -=.
        /// </summary>
        public virtual extern event IVacuumBakeOutModeEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event IVacuumBakeOutModeEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event IVacuumBakeOutModeEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event IVacuumBakeOutModeEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The leading underscore carries into the accessor names add__OnSynchronizedChanged and
        /// remove__OnSynchronizedChanged.
        /// </summary>
        public virtual extern event IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class MementoClass
    {
        /// <summary>
        /// MementoClass takes the same IMementoEvents_OnMementoChangedEventHandler as
        /// AlexMementoClass.
        /// </summary>
        public virtual extern void add_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler h);
        public virtual extern void remove_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler h);
    }

    public partial class StageRestrictionLimitsClass
    {
        /// <summary>
        /// StageRestrictionLimitsClass declares one extern event without the On prefix,
        /// StageRestrictionLimitsChanged.
        /// </summary>
        public virtual extern event IStageRestrictionLimitsEvents_StageRestrictionLimitsChangedEventHandler StageRestrictionLimitsChanged;
    }

    public partial class DBHeightmapClass
    {
        /// <summary>
        /// DBHeightmapClass declares one extern event, OnDataChanged, with a fully qualified
        /// delegate type.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IDBHeightmapEvents_OnDataChangedEventHandler OnDataChanged;
    }

    public partial class AutomaticQuickFlipGridHolderControl2Class
    {
        /// <summary>
        /// AutomaticQuickFlipGridHolderControl2Class has the same five pairs and delegate types as
        /// AutomaticQuickFlipGridHolderControlClass, so the same handler delegates can be passed to
        /// either.
        /// </summary>
        public virtual extern void add_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler h);
        public virtual extern void remove_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler h);
        public virtual extern void add_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler h);
        public virtual extern void remove_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler h);
        public virtual extern void add_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler h);
        public virtual extern void remove_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler h);
        public virtual extern void add_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler h);
        public virtual extern void remove_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler h);
        /// <summary>
        /// The flip progress pair matches the one in the first grid holder control.
        /// </summary>
        public virtual extern void add_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler h);
        public virtual extern void remove_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler h);
    }

    public partial class LevelingSystemLevelingStateClass
    {
        /// <summary>
        /// LevelingSystemLevelingStateClass takes handler types named ILevelingStateControlEvents_.
        /// It has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(ILevelingStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(ILevelingStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(ILevelingStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(ILevelingStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(ILevelingStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(ILevelingStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(ILevelingStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(ILevelingStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(ILevelingStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(ILevelingStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(ILevelingStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(ILevelingStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(ILevelingStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(ILevelingStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore again comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(ILevelingStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(ILevelingStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class NanochemixNozzleClass
    {
        /// <summary>
        /// NanochemixNozzleClass has two method pairs, state and controllable. NanochemixGasClass
        /// has the same two names as extern events with INanochemixGasEvents_ types.
        /// </summary>
        public virtual extern void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The controllable pair takes INanochemixNozzleEvents_OnControllableChangedEventHandler.
        /// </summary>
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.INanochemixNozzleEvents_OnControllableChangedEventHandler h);
    }

    public partial class NanochemixStatusClass
    {
        /// <summary>
        /// NanochemixStatusClass has four pairs: state, position, PID regulation state and pump
        /// pressure, all with fully qualified INanochemixStatusEvents_ types.
        /// </summary>
        public virtual extern void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnPositionChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPositionChangedEventHandler h);
        /// <summary>
        /// The PID regulation pair is separate from the general state pair.
        /// </summary>
        public virtual extern void add_OnPIDRegulationStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler h);
        public virtual extern void remove_OnPIDRegulationStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler h);
        public virtual extern void add_OnPumpPressureChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPumpPressureChangedEventHandler h);
        public virtual extern void remove_OnPumpPressureChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPumpPressureChangedEventHandler h);
    }

    public partial class NavigationClass
    {
        /// <summary>
        /// NavigationClass has two pairs without the On prefix: CurrentPositionChanged and
        /// JoggingStateChanged.
        /// </summary>
        public virtual extern void add_CurrentPositionChanged(Rendario.XT.Instrument.gen.INavigationEvents_CurrentPositionChangedEventHandler h);
        public virtual extern void remove_CurrentPositionChanged(Rendario.XT.Instrument.gen.INavigationEvents_CurrentPositionChangedEventHandler h);
        public virtual extern void add_JoggingStateChanged(Rendario.XT.Instrument.gen.INavigationEvents_JoggingStateChangedEventHandler h);
        public virtual extern void remove_JoggingStateChanged(Rendario.XT.Instrument.gen.INavigationEvents_JoggingStateChangedEventHandler h);
    }

    public partial class NavigationRestrictionsClass
    {
        /// <summary>
        /// NavigationRestrictionsClass has one pair, AvailableRestrictionsChanged.
        /// </summary>
        public virtual extern void add_AvailableRestrictionsChanged(INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler h);
        public virtual extern void remove_AvailableRestrictionsChanged(INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler h);
    }

    public partial class NoDegaussControlItemBooleanClass
    {
        /// <summary>
        /// NoDegaussControlItemBooleanClass takes handler types from Rendario.XT.Common.gen,
        /// written in full. That binds them to the Common types even if this namespace held a type
        /// of the same short name, which would otherwise win over the using directive. It has seven
        /// pairs starting with OnFinished, and it has no allowed or disallowed pairs.
        /// </summary>
        public virtual extern void add_OnFinished(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnAbortableChangedEventHandler h);
        /// <summary>
        /// Here OnValueChanged comes after OnAbortableChanged, unlike the state-control classes
        /// that start with it.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnTargetValueChangedEventHandler h);
        /// <summary>
        /// The error pair takes IControlItemBooleanEvents_OnErrorEventHandler from the Common
        /// namespace.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Common.gen.IControlItemBooleanEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore follows from _OnSynchronizedChanged, as in the
        /// Instrument-namespace classes.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Common.gen.IControlItemBooleanEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class NoDegaussControlItemFloatClass
    {
        /// <summary>
        /// NoDegaussControlItemFloatClass has eleven pairs with Rendario.XT.Common.gen
        /// IControlItemFloatEvents_ types, starting with OnFinished like the Boolean variant.
        /// </summary>
        public virtual extern void add_OnFinished(Rendario.XT.Common.gen.IControlItemFloatEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Common.gen.IControlItemFloatEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnValueChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnTargetValueChangedEventHandler h);
        /// <summary>
        /// The measured-value pair is separate from the value and target-value pairs.
        /// </summary>
        public virtual extern void add_OnMeasuredValueChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        public virtual extern void remove_OnMeasuredValueChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        /// <summary>
        /// The logical-limits pair takes its own Common-namespace delegate type.
        /// </summary>
        public virtual extern void add_OnLogicalLimitsChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void remove_OnLogicalLimitsChanged(Rendario.XT.Common.gen.IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        /// <summary>
        /// The member name _OnHysteresisChanged has a leading underscore, giving add__ and
        /// remove__.
        /// </summary>
        public virtual extern void add__OnHysteresisChanged(Rendario.XT.Common.gen.IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void remove__OnHysteresisChanged(Rendario.XT.Common.gen.IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void add_OnError(Rendario.XT.Common.gen.IControlItemFloatEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Common.gen.IControlItemFloatEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Common.gen.IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Common.gen.IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        /// <summary>
        /// _OnSensitivityChanged likewise starts with an underscore, so its methods have double
        /// underscores.
        /// </summary>
        public virtual extern void add__OnSensitivityChanged(Rendario.XT.Common.gen.IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
        public virtual extern void remove__OnSensitivityChanged(Rendario.XT.Common.gen.IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
    }

    public partial class ParameterAreaCalculationClass
    {
        /// <summary>
        /// ParameterAreaCalculationClass has one OnValueChanged pair.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterAreaCalculationEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterAreaCalculationEvents_OnValueChangedEventHandler h);
    }

    public partial class ParameterAxesMask2Class
    {
        /// <summary>
        /// ParameterAxesMask2Class has one OnValueChanged pair typed with
        /// IParameterAxesMask2Events_.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterAxesMask2Events_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterAxesMask2Events_OnValueChangedEventHandler h);
    }

    public partial class ParameterCircularScanDirectionClass
    {
        /// <summary>
        /// ParameterCircularScanDirectionClass declares an extern event, so += works here, while
        /// ParameterCircularScanTypeClass uses a method pair.
        /// </summary>
        public virtual extern event IParameterCircularScanDirectionEvents_OnValueChangedEventHandler OnValueChanged;
    }

    public partial class ParameterCircularScanTypeClass
    {
        /// <summary>
        /// ParameterCircularScanTypeClass has one method pair with no event syntax.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterCircularScanTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterCircularScanTypeEvents_OnValueChangedEventHandler h);
    }

    public partial class ControlItemScanModeClass
    {
        /// <summary>
        /// ControlItemScanModeClass has the nine-pair state-control set with short
        /// IControlItemScanModeEvents_ names.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemScanModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemScanModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemScanModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemScanModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemScanModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemScanModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemScanModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemScanModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemScanModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemScanModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemScanModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemScanModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IControlItemScanModeEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(IControlItemScanModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemScanModeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemScanModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemScanModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class StagePositionRestrictionClass
    {
        /// <summary>
        /// StagePositionRestrictionClass declares two extern events without the On prefix:
        /// GeometryChanged and ActiveChanged.
        /// </summary>
        public virtual extern event IStagePositionRestrictionEvents_GeometryChangedEventHandler GeometryChanged;
        public virtual extern event IStagePositionRestrictionEvents_ActiveChangedEventHandler ActiveChanged;
    }

    public partial class LineModeSettingsClass
    {
        /// <summary>
        /// LineModeSettingsClass has two pairs, resolution and position, with fully qualified
        /// ILineModeSettingsEvents_ types.
        /// </summary>
        public virtual extern void add_OnResolutionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler h);
        public virtual extern void remove_OnResolutionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler h);
        public virtual extern void add_OnPositionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler h);
    }

    public partial class VacuumEBVRequestStateControlClass
    {
        /// <summary>
        /// VacuumEBVRequestStateControlClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IVacuumEBVRequestStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumEBVRequestStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore in _OnSynchronizedChanged makes add__ and remove__.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class BulkStageDeviceClass
    {
        /// <summary>
        /// BulkStageDeviceClass has six pairs without the On prefix. It mirrors
        /// CompustageDeviceClass's names except RodStateChanged, with IBulkStageDeviceEvents_
        /// types.
        /// </summary>
        public virtual extern void add_StateChanged(IBulkStageDeviceEvents_StateChangedEventHandler h);
        public virtual extern void remove_StateChanged(IBulkStageDeviceEvents_StateChangedEventHandler h);
        public virtual extern void add_HomedAxesChanged(IBulkStageDeviceEvents_HomedAxesChangedEventHandler h);
        public virtual extern void remove_HomedAxesChanged(IBulkStageDeviceEvents_HomedAxesChangedEventHandler h);
        public virtual extern void add_LockedAxesChanged(IBulkStageDeviceEvents_LockedAxesChangedEventHandler h);
        public virtual extern void remove_LockedAxesChanged(IBulkStageDeviceEvents_LockedAxesChangedEventHandler h);
        public virtual extern void add_HomeableAxesChanged(IBulkStageDeviceEvents_HomeableAxesChangedEventHandler h);
        public virtual extern void remove_HomeableAxesChanged(IBulkStageDeviceEvents_HomeableAxesChangedEventHandler h);
        public virtual extern void add_HomingInProgressChanged(IBulkStageDeviceEvents_HomingInProgressChangedEventHandler h);
        public virtual extern void remove_HomingInProgressChanged(IBulkStageDeviceEvents_HomingInProgressChangedEventHandler h);
        /// <summary>
        /// The homing-progress pair is separate from the homing-in-progress pair above.
        /// </summary>
        public virtual extern void add_HomingProgressChanged(IBulkStageDeviceEvents_HomingProgressChangedEventHandler h);
        public virtual extern void remove_HomingProgressChanged(IBulkStageDeviceEvents_HomingProgressChangedEventHandler h);
    }

    public partial class CoColorSemManagerClass
    {
        /// <summary>
        /// CoColorSemManagerClass has two pairs: active context and active engines.
        /// </summary>
        public virtual extern void add_ActiveContextChanged(IColorSemManagerEvents_ActiveContextChangedEventHandler h);
        public virtual extern void remove_ActiveContextChanged(IColorSemManagerEvents_ActiveContextChangedEventHandler h);
        public virtual extern void add_ActiveEnginesChanged(IColorSemManagerEvents_ActiveEnginesChangedEventHandler h);
        public virtual extern void remove_ActiveEnginesChanged(IColorSemManagerEvents_ActiveEnginesChangedEventHandler h);
    }

    public partial class CoColorSemEngineSelectorClass
    {
        /// <summary>
        /// CoColorSemEngineSelectorClass has two pairs, engine attached and engine detached, each
        /// with its own delegate type.
        /// </summary>
        public virtual extern void add_EngineAttached(IColorSemEngineSelectorEvents_EngineAttachedEventHandler h);
        public virtual extern void remove_EngineAttached(IColorSemEngineSelectorEvents_EngineAttachedEventHandler h);
        public virtual extern void add_EngineDetached(IColorSemEngineSelectorEvents_EngineDetachedEventHandler h);
        public virtual extern void remove_EngineDetached(IColorSemEngineSelectorEvents_EngineDetachedEventHandler h);
    }

    public partial class VacuumOnOffDeviceClass
    {
        /// <summary>
        /// VacuumOnOffDeviceClass has two pairs, state and colour, with fully qualified types.
        /// </summary>
        public virtual extern void add_OnStateChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnColorChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnColorChangedEventHandler h);
    }

    public partial class TemperatureStageHeatShieldCodeControlClass
    {
        /// <summary>
        /// TemperatureStageHeatShieldCodeControlClass declares the nine state-control members as
        /// extern events, subscribed with += and -=.
        /// </summary>
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The event name _OnSynchronizedChanged gives accessors with double underscores.
        /// </summary>
        public virtual extern event ITemperatureStageHeatShieldCodeControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class VacuumGaugeClass
    {
        /// <summary>
        /// global:: fixes lookup at the global namespace. VacuumGaugeClass has four pairs with the
        /// same member names as VacuumIgpClass, but with IVacuumGaugeEvents_ types.
        /// </summary>
        public virtual extern void add_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnPressureBandChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureBandChangedEventHandler h);
        public virtual extern void remove_OnPressureBandChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureBandChangedEventHandler h);
        /// <summary>
        /// The pressure pair and the pressure-band pair are separate.
        /// </summary>
        public virtual extern void add_OnPressureChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureChangedEventHandler h);
        public virtual extern void remove_OnPressureChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureChangedEventHandler h);
        public virtual extern void add_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnColorChangedEventHandler h);
    }

    public partial class DBInfraredBeamPositioningClass
    {
        /// <summary>
        /// DBInfraredBeamPositioningClass takes the shared IDBBeamPositioningEvents_ position
        /// delegate.
        /// </summary>
        public virtual extern void add_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
    }

    public partial class PatternPolyLineClass
    {
        /// <summary>
        /// PatternPolyLineClass has error and state-change method pairs typed with
        /// IPatternPolyLineEvents_.
        /// </summary>
        public virtual extern void add_OnError(IPatternPolyLineEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IPatternPolyLineEvents_OnErrorEventHandler h);
        public virtual extern void add_OnStateChanged(IPatternPolyLineEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IPatternPolyLineEvents_OnStateChangedEventHandler h);
    }

    public partial class SystemStatusClass
    {
        /// <summary>
        /// The gen. prefix resolves to this namespace through Rendario.XT.Instrument.
        /// SystemStatusClass has two pairs: node status and node reason.
        /// </summary>
        public virtual extern void add_OnNodeStatusChanged(gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler h);
        public virtual extern void remove_OnNodeStatusChanged(gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler h);
        /// <summary>
        /// The node-reason pair takes its own delegate type.
        /// </summary>
        public virtual extern void add_OnNodeReasonChanged(gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler h);
        public virtual extern void remove_OnNodeReasonChanged(gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler h);
    }

    public partial class VacuumAutoFloodModeClass
    {
        /// <summary>
        /// VacuumAutoFloodModeClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumAutoFloodModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumAutoFloodModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumAutoFloodModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumAutoFloodModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IVacuumAutoFloodModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumAutoFloodModeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class HolderConfigClass
    {
        /// <summary>
        /// HolderConfigClass has one OnValueChanged pair.
        /// </summary>
        public virtual extern void add_OnValueChanged(IHolderConfigEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IHolderConfigEvents_OnValueChangedEventHandler h);
    }

    public partial class CompleteFrameActionClass
    {
        /// <summary>
        /// CompleteFrameActionClass has eleven pairs with IActionEvents_ types shared with
        /// SmartGrabFrameActionClass: state, startable, cancellable, abortable, timeout, progress,
        /// finished, error, cancelled, aborted and synchronized.
        /// </summary>
        public virtual extern void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        public virtual extern void remove_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        public virtual extern void add_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        public virtual extern void remove_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        /// <summary>
        /// OnAbortableChanged here takes an IActionEvents_ type, not a state-control delegate.
        /// </summary>
        public virtual extern void add_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        public virtual extern void remove_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        public virtual extern void add_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        public virtual extern void remove_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        public virtual extern void add_OnFinished(IActionEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IActionEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnError(IActionEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IActionEvents_OnErrorEventHandler h);
        /// <summary>
        /// OnCancelled and OnAborted are separate pairs, and both differ from the cancellable and
        /// abortable changes.
        /// </summary>
        public virtual extern void add_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        public virtual extern void remove_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        public virtual extern void add_OnAborted(IActionEvents_OnAbortedEventHandler h);
        public virtual extern void remove_OnAborted(IActionEvents_OnAbortedEventHandler h);
        /// <summary>
        /// In IActionEvents the member is OnSynchronizedChanged without a leading underscore, so
        /// this method has a single underscore, unlike the add__OnSynchronizedChanged of the
        /// state-control classes.
        /// </summary>
        public virtual extern void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
        public virtual extern void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
    }

    public partial class ControlItemDynamicContrastModeClass
    {
        /// <summary>
        /// ControlItemDynamicContrastModeClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemDynamicContrastModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemDynamicContrastModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes the dynamic contrast mode's own error delegate.
        /// </summary>
        public virtual extern void add_OnError(IControlItemDynamicContrastModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemDynamicContrastModeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class CoFibHVModuleClass
    {
        /// <summary>
        /// CoFibHVModuleClass has four pairs: voltage sense, current sense, enabled and point, with
        /// IFibHVModuleEvents_ types.
        /// </summary>
        public virtual extern void add_OnVSenseChanged(IFibHVModuleEvents_OnVSenseChangedEventHandler h);
        public virtual extern void remove_OnVSenseChanged(IFibHVModuleEvents_OnVSenseChangedEventHandler h);
        public virtual extern void add_OnISenseChanged(IFibHVModuleEvents_OnISenseChangedEventHandler h);
        public virtual extern void remove_OnISenseChanged(IFibHVModuleEvents_OnISenseChangedEventHandler h);
        public virtual extern void add_OnEnabledChanged(IFibHVModuleEvents_OnEnabledChangedEventHandler h);
        public virtual extern void remove_OnEnabledChanged(IFibHVModuleEvents_OnEnabledChangedEventHandler h);
        /// <summary>
        /// The point-changed pair is separate from the sense pairs.
        /// </summary>
        public virtual extern void add_OnPointChanged(IFibHVModuleEvents_OnPointChangedEventHandler h);
        public virtual extern void remove_OnPointChanged(IFibHVModuleEvents_OnPointChangedEventHandler h);
    }

    public partial class AutoIdleControlClass
    {
        /// <summary>
        /// AutoIdleControlClass has three pairs: going idle, went idle and timer reset.
        /// </summary>
        public virtual extern void add_OnGoingIdle(IAutoIdleControlEvents_OnGoingIdleEventHandler h);
        public virtual extern void remove_OnGoingIdle(IAutoIdleControlEvents_OnGoingIdleEventHandler h);
        public virtual extern void add_OnWentIdle(IAutoIdleControlEvents_OnWentIdleEventHandler h);
        public virtual extern void remove_OnWentIdle(IAutoIdleControlEvents_OnWentIdleEventHandler h);
        /// <summary>
        /// The timer-reset pair has its own delegate type.
        /// </summary>
        public virtual extern void add_OnTimerReset(IAutoIdleControlEvents_OnTimerResetEventHandler h);
        public virtual extern void remove_OnTimerReset(IAutoIdleControlEvents_OnTimerResetEventHandler h);
    }

    public partial class ControlItemGenericModeClass
    {
        /// <summary>
        /// ControlItemGenericModeClass has the nine-pair state-control set with fully qualified
        /// types.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IControlItemGenericModeEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ImageDataSourceClass
    {
        /// <summary>
        /// ImageDataSourceClass has seven pairs: state, attached detector, detector application,
        /// attached image, controllable, startable and drift corrected.
        /// </summary>
        public virtual extern void add_OnStateChanged(IImageDataSourceEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IImageDataSourceEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnAttachedDetectorChanged(IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler h);
        public virtual extern void remove_OnAttachedDetectorChanged(IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler h);
        public virtual extern void add_OnDetectorApplicationChanged(IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler h);
        public virtual extern void remove_OnDetectorApplicationChanged(IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler h);
        /// <summary>
        /// The attached-image pair is separate from the attached-detector pair.
        /// </summary>
        public virtual extern void add_OnAttachedImageChanged(IImageDataSourceEvents_OnAttachedImageChangedEventHandler h);
        public virtual extern void remove_OnAttachedImageChanged(IImageDataSourceEvents_OnAttachedImageChangedEventHandler h);
        public virtual extern void add_OnControllableChanged(IImageDataSourceEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IImageDataSourceEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnStartableChanged(IImageDataSourceEvents_OnStartableChangedEventHandler h);
        public virtual extern void remove_OnStartableChanged(IImageDataSourceEvents_OnStartableChangedEventHandler h);
        /// <summary>
        /// The drift-corrected pair is the last of the seven.
        /// </summary>
        public virtual extern void add_OnDriftCorrectedChanged(IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler h);
        public virtual extern void remove_OnDriftCorrectedChanged(IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler h);
    }

    public partial class ScanningClass
    {
        /// <summary>
        /// ScanningClass declares three extern events: scan pattern state, resolution and
        /// resolution controllable.
        /// </summary>
        public virtual extern event IScanningEvents_OnScanPatternStateChangedEventHandler OnScanPatternStateChanged;
        public virtual extern event IScanningEvents_OnResolutionChangedEventHandler OnResolutionChanged;
        /// <summary>
        /// OnResolutionControllableChanged is separate from OnResolutionChanged.
        /// </summary>
        public virtual extern event IScanningEvents_OnResolutionControllableChangedEventHandler OnResolutionControllableChanged;
    }

    public partial class SessionClass
    {
        /// <summary>
        /// SessionClass has nine pairs with fully qualified ISessionEvents_ types, covering login,
        /// logout, user level, session start and stop, join, disjoin, instrument lock and unlock.
        /// </summary>
        public virtual extern void add_OnUserLoggedIn(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedInEventHandler h);
        public virtual extern void remove_OnUserLoggedIn(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedInEventHandler h);
        public virtual extern void add_OnUserLoggedOut(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedOutEventHandler h);
        public virtual extern void remove_OnUserLoggedOut(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLoggedOutEventHandler h);
        public virtual extern void add_OnUserLevelChanged(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLevelChangedEventHandler h);
        public virtual extern void remove_OnUserLevelChanged(Rendario.XT.Instrument.gen.ISessionEvents_OnUserLevelChangedEventHandler h);
        /// <summary>
        /// Session started and stopped are separate pairs.
        /// </summary>
        public virtual extern void add_OnSessionStarted(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStartedEventHandler h);
        public virtual extern void remove_OnSessionStarted(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStartedEventHandler h);
        public virtual extern void add_OnSessionStopped(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStoppedEventHandler h);
        public virtual extern void remove_OnSessionStopped(Rendario.XT.Instrument.gen.ISessionEvents_OnSessionStoppedEventHandler h);
        public virtual extern void add_OnUserJoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserJoinedEventHandler h);
        public virtual extern void remove_OnUserJoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserJoinedEventHandler h);
        public virtual extern void add_OnUserDisjoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserDisjoinedEventHandler h);
        public virtual extern void remove_OnUserDisjoined(Rendario.XT.Instrument.gen.ISessionEvents_OnUserDisjoinedEventHandler h);
        /// <summary>
        /// Instrument locked and unlocked have separate delegate types.
        /// </summary>
        public virtual extern void add_OnInstrumentLocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentLockedEventHandler h);
        public virtual extern void remove_OnInstrumentLocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentLockedEventHandler h);
        public virtual extern void add_OnInstrumentUnlocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentUnlockedEventHandler h);
        public virtual extern void remove_OnInstrumentUnlocked(Rendario.XT.Instrument.gen.ISessionEvents_OnInstrumentUnlockedEventHandler h);
    }

    public partial class SidewinderLensModeClass
    {
        /// <summary>
        /// SidewinderLensModeClass declares the nine state-control members as extern events with
        /// ISidewinderLensModeControlEvents_ types, separate from ElectronBeamLensModeClass's
        /// types.
        /// </summary>
        public virtual extern event ISidewinderLensModeControlEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event ISidewinderLensModeControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event ISidewinderLensModeControlEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event ISidewinderLensModeControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event ISidewinderLensModeControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event ISidewinderLensModeControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event ISidewinderLensModeControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event ISidewinderLensModeControlEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The event _OnSynchronizedChanged yields accessors with double underscores.
        /// </summary>
        public virtual extern event ISidewinderLensModeControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class SightPosition2Class
    {
        /// <summary>
        /// SightPosition2Class has three pairs with ISightPositionEvents_ types shared with
        /// SightPositionClass: state, controllable and position.
        /// </summary>
        public virtual extern void add_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler h);
        public virtual extern void remove_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler h);
        public virtual extern void add_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler h);
        public virtual extern void remove_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler h);
        /// <summary>
        /// The member name doubles "Position", as OnSightPositionPositionChanged, and callers must
        /// spell it that way.
        /// </summary>
        public virtual extern void add_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler h);
        public virtual extern void remove_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler h);
    }

    public partial class SightPositionClass
    {
        /// <summary>
        /// SightPositionClass takes the same three delegate types as SightPosition2Class.
        /// </summary>
        public virtual extern void add_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler h);
        public virtual extern void remove_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler h);
        public virtual extern void add_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler h);
        public virtual extern void remove_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler h);
        public virtual extern void add_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler h);
        public virtual extern void remove_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler h);
    }

    public partial class SlicerFeedClass
    {
        /// <summary>
        /// SlicerFeedClass has three pairs with ISlicerAxisEvents_ types shared with
        /// SlicerKnifeClass: state, position and controllability, all without the On prefix.
        /// </summary>
        public virtual extern void add_StateChanged(ISlicerAxisEvents_StateChangedEventHandler h);
        public virtual extern void remove_StateChanged(ISlicerAxisEvents_StateChangedEventHandler h);
        public virtual extern void add_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler h);
        public virtual extern void remove_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler h);
        public virtual extern void add_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler h);
        public virtual extern void remove_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler h);
    }

    public partial class SlicerKnifeClass
    {
        /// <summary>
        /// SlicerKnifeClass takes the same ISlicerAxisEvents_ delegate types as SlicerFeedClass.
        /// </summary>
        public virtual extern void add_StateChanged(ISlicerAxisEvents_StateChangedEventHandler h);
        public virtual extern void remove_StateChanged(ISlicerAxisEvents_StateChangedEventHandler h);
        public virtual extern void add_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler h);
        public virtual extern void remove_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler h);
        public virtual extern void add_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler h);
        public virtual extern void remove_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler h);
    }

    public partial class SlicerStateControlClass
    {
        /// <summary>
        /// SlicerStateControlClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(ISlicerStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(ISlicerStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(ISlicerStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(ISlicerStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(ISlicerStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(ISlicerStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(ISlicerStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(ISlicerStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(ISlicerStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(ISlicerStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(ISlicerStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(ISlicerStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(ISlicerStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(ISlicerStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore follows from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(ISlicerStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(ISlicerStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class SmartGrabFrameActionClass
    {
        /// <summary>
        /// SmartGrabFrameActionClass has the same eleven IActionEvents_ pairs in the same order as
        /// CompleteFrameActionClass.
        /// </summary>
        public virtual extern void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        public virtual extern void remove_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        public virtual extern void add_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        public virtual extern void remove_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        public virtual extern void remove_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        public virtual extern void add_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        public virtual extern void remove_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        public virtual extern void add_OnFinished(IActionEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IActionEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnError(IActionEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IActionEvents_OnErrorEventHandler h);
        public virtual extern void add_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        public virtual extern void remove_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        public virtual extern void add_OnAborted(IActionEvents_OnAbortedEventHandler h);
        public virtual extern void remove_OnAborted(IActionEvents_OnAbortedEventHandler h);
        /// <summary>
        /// The single-underscore add_OnSynchronizedChanged again reflects the IActionEvents member
        /// name without a leading underscore.
        /// </summary>
        public virtual extern void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
        public virtual extern void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
    }

    public partial class SpecimenExchangeClass
    {
        /// <summary>
        /// SpecimenExchangeClass has three pairs: controllable, select sample type and state.
        /// </summary>
        public virtual extern void add_OnControllableChanged(ISpecimenExchangeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(ISpecimenExchangeEvents_OnControllableChangedEventHandler h);
        /// <summary>
        /// OnSelectSampleType is not a "Changed" event and has its own delegate type.
        /// </summary>
        public virtual extern void add_OnSelectSampleType(ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler h);
        public virtual extern void remove_OnSelectSampleType(ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler h);
        public virtual extern void add_OnStateChanged(ISpecimenExchangeEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(ISpecimenExchangeEvents_OnStateChangedEventHandler h);
    }

    public partial class ImageSimulator3Class
    {
        /// <summary>
        /// ImageSimulator3Class has one pair. The member name ends in "Event", so its delegate type
        /// name ends in "EventEventHandler".
        /// </summary>
        public virtual extern void add_OnImageRequestSynchronousEvent(IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler h);
        public virtual extern void remove_OnImageRequestSynchronousEvent(IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler h);
    }

    public partial class StemSampleHolderSelectorClass
    {
        /// <summary>
        /// StemSampleHolderSelectorClass declares one extern event, OnHolderChanged.
        /// </summary>
        public virtual extern event IStemSampleHolderSelectorEvents_OnHolderChangedEventHandler OnHolderChanged;
    }

    public partial class VacuumModeClass
    {
        /// <summary>
        /// VacuumModeClass declares the nine state-control members as extern events with
        /// IVacuumModeEvents_ types.
        /// </summary>
        public virtual extern event IVacuumModeEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IVacuumModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event IVacuumModeEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event IVacuumModeEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event IVacuumModeEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event IVacuumModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event IVacuumModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event IVacuumModeEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The event name _OnSynchronizedChanged produces double-underscore accessors.
        /// </summary>
        public virtual extern event IVacuumModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class DBIonBeamPositioningClass
    {
        /// <summary>
        /// DBIonBeamPositioningClass takes the shared IDBBeamPositioningEvents_ position delegate.
        /// </summary>
        public virtual extern void add_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
    }

    public partial class ElectronBeamBeamModeControlClass
    {
        /// <summary>
        /// ElectronBeamBeamModeControlClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IElectronBeamBeamModeControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IElectronBeamBeamModeControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IElectronBeamBeamModeControlEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(IElectronBeamBeamModeControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IElectronBeamBeamModeControlEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class EBeamChargeNeutralizerClass
    {
        /// <summary>
        /// EBeamChargeNeutralizerClass has six pairs: needle state, valve state, and the insert,
        /// retract, open and close allowed changes.
        /// </summary>
        public virtual extern void add_OnNeedleStateChanged(IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler h);
        public virtual extern void remove_OnNeedleStateChanged(IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler h);
        public virtual extern void add_OnValveStateChanged(IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler h);
        public virtual extern void remove_OnValveStateChanged(IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler h);
        /// <summary>
        /// The insert-needle and retract-needle allowed pairs are separate.
        /// </summary>
        public virtual extern void add_OnInsertNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler h);
        public virtual extern void remove_OnInsertNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler h);
        public virtual extern void add_OnRetractNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler h);
        public virtual extern void remove_OnRetractNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler h);
        /// <summary>
        /// The open-valve and close-valve allowed pairs have separate delegate types.
        /// </summary>
        public virtual extern void add_OnOpenValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler h);
        public virtual extern void remove_OnOpenValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler h);
        public virtual extern void add_OnCloseValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler h);
        public virtual extern void remove_OnCloseValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler h);
    }

    public partial class ESEMClass
    {
        /// <summary>
        /// ESEMClass declares the three shared detector events.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class ETDClass
    {
        /// <summary>
        /// ETDClass declares the three shared detector events with the same IDetectorEvents_ types.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class ElectronBeamAngleTypeForCP2ControlClass
    {
        /// <summary>
        /// ElectronBeamAngleTypeForCP2ControlClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ElectronBeamClass
    {
        /// <summary>
        /// ElectronBeamClass takes the same three ICPBeamEvents_ types as
        /// TungstenElectronBeamClass.
        /// </summary>
        public virtual extern void add_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void remove_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void add_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
        public virtual extern void remove_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
    }

    public partial class ElectronBeamLensModeClass
    {
        /// <summary>
        /// ElectronBeamLensModeClass has the nine-pair state-control set with
        /// IElectronBeamLensModeControlEvents_ types, as method pairs rather than the extern events
        /// of SidewinderLensModeClass.
        /// </summary>
        public virtual extern void add_OnValueChanged(IElectronBeamLensModeControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IElectronBeamLensModeControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IElectronBeamLensModeControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IElectronBeamLensModeControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes this lens mode's own error delegate.
        /// </summary>
        public virtual extern void add_OnError(IElectronBeamLensModeControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IElectronBeamLensModeControlEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ExternalModeSettingsClass
    {
        /// <summary>
        /// ExternalModeSettingsClass has only a resolution pair, with no position pair, unlike
        /// ReducedAreaSettingsClass and LineModeSettingsClass.
        /// </summary>
        public virtual extern void add_OnResolutionChanged(IExternalModeSettingsEvents_OnResolutionChangedEventHandler h);
        public virtual extern void remove_OnResolutionChanged(IExternalModeSettingsEvents_OnResolutionChangedEventHandler h);
    }

    public partial class FEGElectronBeamClass
    {
        /// <summary>
        /// FEGElectronBeamClass takes the shared ICPBeamEvents_ delegate types.
        /// </summary>
        public virtual extern void add_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void remove_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void add_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
        public virtual extern void remove_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
    }

    public partial class FibGunControlStateControlClass
    {
        /// <summary>
        /// FibGunControlStateControlClass has the nine-pair state-control set, with types separate
        /// from CoFibGunControlClass's IFibGunControlEvents_.
        /// </summary>
        public virtual extern void add_OnValueChanged(IFibGunControlStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IFibGunControlStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IFibGunControlStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IFibGunControlStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IFibGunControlStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IFibGunControlStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IFibGunControlStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IFibGunControlStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IFibGunControlStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IFibGunControlStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore in _OnSynchronizedChanged yields add__ and remove__.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class FibSourceDisruptionClass
    {
        /// <summary>
        /// FibSourceDisruptionClass has a single alert pair with a fully qualified type.
        /// </summary>
        public virtual extern void add_OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler h);
        public virtual extern void remove_OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler h);
    }

    public partial class FibSourceHeatClass
    {
        /// <summary>
        /// FibSourceHeatClass has a single pair, HeatAlert, without the On prefix.
        /// </summary>
        public virtual extern void add_HeatAlert(IFibSourceHeatEvents_HeatAlertEventHandler h);
        public virtual extern void remove_HeatAlert(IFibSourceHeatEvents_HeatAlertEventHandler h);
    }

    public partial class PatternRectangleBaseClass
    {
        /// <summary>
        /// PatternRectangleBaseClass declares OnError as an extern event with the same
        /// IPatternShapeEvents_OnErrorEventHandler type as PatternShapeClass. It has no backing
        /// field.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IPatternShapeEvents_OnErrorEventHandler OnError;
    }

    public partial class ControlItemFegForcedStartTypeClass
    {
        /// <summary>
        /// ControlItemFegForcedStartTypeClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IControlItemFegForcedStartTypeEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(IControlItemFegForcedStartTypeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemFegForcedStartTypeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class IRCameraDetectorClass
    {
        /// <summary>
        /// IRCameraDetectorClass declares seven extern events. Four use IIRDetectorEvents_ types
        /// (auto-contrast enable, auto-contrast continuous, background-correction state and
        /// background correction), and three use the shared IDetectorEvents_ types.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastEnableChangedEventHandler OnIRDetectorAutoContrastEnableChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastContinuousChangedEventHandler OnIRDetectorAutoContrastContinuousChanged;
        /// <summary>
        /// OnBackgroundCorrectionStateChanged and OnBackgroundCorrectionChanged are separate
        /// events.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionStateChangedEventHandler OnBackgroundCorrectionStateChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionChangedEventHandler OnBackgroundCorrectionChanged;
        /// <summary>
        /// From here the three shared detector events follow, with the same delegate types as
        /// CDEMClass.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class InstalledPLAControlClass
    {
        /// <summary>
        /// InstalledPLAControlClass takes handler types named IPlaInsertTypeModeEvents_ and has the
        /// nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IPlaInsertTypeModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IPlaInsertTypeModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IPlaInsertTypeModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IPlaInsertTypeModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IPlaInsertTypeModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IPlaInsertTypeModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IPlaInsertTypeModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IPlaInsertTypeModeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore follows from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class BulkStageNavigationClass
    {
        /// <summary>
        /// BulkStageNavigationClass has two pairs. The second is LinkingAllowed, without "Changed",
        /// unlike CompustageNavigationClass's LinkingAllowedChanged.
        /// </summary>
        public virtual extern void add_LinkingStateChanged(IBulkStageNavigationEvents_LinkingStateChangedEventHandler h);
        public virtual extern void remove_LinkingStateChanged(IBulkStageNavigationEvents_LinkingStateChangedEventHandler h);
        /// <summary>
        /// Callers must use the name add_LinkingAllowed exactly as written here.
        /// </summary>
        public virtual extern void add_LinkingAllowed(IBulkStageNavigationEvents_LinkingAllowedEventHandler h);
        public virtual extern void remove_LinkingAllowed(IBulkStageNavigationEvents_LinkingAllowedEventHandler h);
    }

    public partial class DBElectronBeamPositioningClass
    {
        /// <summary>
        /// DBElectronBeamPositioningClass takes the shared IDBBeamPositioningEvents_ position
        /// delegate.
        /// </summary>
        public virtual extern void add_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
    }

    public partial class PatternPointsClass
    {
        /// <summary>
        /// PatternPointsClass has four pairs: added, removed, X position and Y position.
        /// </summary>
        public virtual extern void add_OnAdded(IPatternPointsEvents_OnAddedEventHandler h);
        public virtual extern void remove_OnAdded(IPatternPointsEvents_OnAddedEventHandler h);
        public virtual extern void add_OnRemoved(IPatternPointsEvents_OnRemovedEventHandler h);
        public virtual extern void remove_OnRemoved(IPatternPointsEvents_OnRemovedEventHandler h);
        /// <summary>
        /// The X and Y position changes are separate pairs with separate delegate types.
        /// </summary>
        public virtual extern void add_OnPositionXChanged(IPatternPointsEvents_OnPositionXChangedEventHandler h);
        public virtual extern void remove_OnPositionXChanged(IPatternPointsEvents_OnPositionXChangedEventHandler h);
        public virtual extern void add_OnPositionYChanged(IPatternPointsEvents_OnPositionYChangedEventHandler h);
        public virtual extern void remove_OnPositionYChanged(IPatternPointsEvents_OnPositionYChangedEventHandler h);
    }

    public partial class VacuumRoomClass
    {
        /// <summary>
        /// VacuumRoomClass has four pairs: state, pressure, processing state and colour.
        /// </summary>
        public virtual extern void add_OnStateChanged(IVacuumRoomEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IVacuumRoomEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnPressureChanged(IVacuumRoomEvents_OnPressureChangedEventHandler h);
        public virtual extern void remove_OnPressureChanged(IVacuumRoomEvents_OnPressureChangedEventHandler h);
        /// <summary>
        /// The processing-state pair takes IVacuumRoomEvents_OnProcessingStateChangedEventHandler,
        /// not ManipulatorClass's type of the same member name.
        /// </summary>
        public virtual extern void add_OnProcessingStateChanged(IVacuumRoomEvents_OnProcessingStateChangedEventHandler h);
        public virtual extern void remove_OnProcessingStateChanged(IVacuumRoomEvents_OnProcessingStateChangedEventHandler h);
        public virtual extern void add_OnColorChanged(IVacuumRoomEvents_OnColorChangedEventHandler h);
        public virtual extern void remove_OnColorChanged(IVacuumRoomEvents_OnColorChangedEventHandler h);
    }

    public partial class PatternStreamFileClass
    {
        /// <summary>
        /// PatternStreamFileClass declares error and state-change extern events.
        /// </summary>
        public virtual extern event IPatternStreamFileEvents_OnErrorEventHandler OnError;
        public virtual extern event IPatternStreamFileEvents_OnStateChangedEventHandler OnStateChanged;
    }

    public partial class CADPositionsClass
    {
        /// <summary>
        /// CADPositionsClass has one collection-changed pair.
        /// </summary>
        public virtual extern void add_OnCollectionChanged(Rendario.XT.Instrument.gen.ICADPositionsEvents_OnCollectionChangedEventHandler h);
        public virtual extern void remove_OnCollectionChanged(Rendario.XT.Instrument.gen.ICADPositionsEvents_OnCollectionChangedEventHandler h);
    }

    public partial class TLDClass
    {
        /// <summary>
        /// TLDClass declares the three shared detector events.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class LoadlockExchangeDeviceClass
    {
        /// <summary>
        /// LoadlockExchangeDeviceClass declares one extern event for state changes.
        /// </summary>
        public virtual extern event ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler OnStateChanged;
    }

    public partial class SpotModeSettingsClass
    {
        /// <summary>
        /// SpotModeSettingsClass has only a position pair, with no resolution pair.
        /// </summary>
        public virtual extern void add_OnPositionChanged(Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_OnPositionChangedEventHandler h);
        public virtual extern void remove_OnPositionChanged(Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_OnPositionChangedEventHandler h);
    }

    public partial class AutomaticQuickFlipHolderStateControlClass
    {
        /// <summary>
        /// AutomaticQuickFlipHolderStateControlClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class BeamCurrentsClass
    {
        /// <summary>
        /// BeamCurrentsClass has one list-changed pair.
        /// </summary>
        public virtual extern void add_OnListChanged(IBeamCurrentsEvents_OnListChangedEventHandler h);
        public virtual extern void remove_OnListChanged(IBeamCurrentsEvents_OnListChangedEventHandler h);
    }

    public partial class IonBeamClass
    {
        /// <summary>
        /// IonBeamClass takes the same ICPBeamEvents_ types as the three electron beam classes.
        /// </summary>
        public virtual extern void add_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void remove_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        public virtual extern void add_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
        public virtual extern void remove_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
    }

    public partial class VacuumPLAFamilyClass
    {
        /// <summary>
        /// VacuumPLAFamilyClass declares the nine state-control members as extern events with fully
        /// qualified types.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The event _OnSynchronizedChanged gives double-underscore accessors.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class ControlItemPlasmaCleaningModeClass
    {
        /// <summary>
        /// ControlItemPlasmaCleaningModeClass declares the nine state-control members as extern
        /// events.
        /// </summary>
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event IControlItemPlasmaCleaningModeEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The leading underscore carries into the accessor names.
        /// </summary>
        public virtual extern event IControlItemPlasmaCleaningModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class CompustageNavigationClass
    {
        /// <summary>
        /// CompustageNavigationClass has three pairs: linking state, linking allowed changed and
        /// compucentric flip allowed changed.
        /// </summary>
        public virtual extern void add_LinkingStateChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler h);
        public virtual extern void remove_LinkingStateChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler h);
        public virtual extern void add_LinkingAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler h);
        public virtual extern void remove_LinkingAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler h);
        /// <summary>
        /// The compucentric flip pair has no counterpart in BulkStageNavigationClass.
        /// </summary>
        public virtual extern void add_CompucentricFlipAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler h);
        public virtual extern void remove_CompucentricFlipAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler h);
    }

    public partial class CoColorSemEdsSourceClass
    {
        /// <summary>
        /// CoColorSemEdsSourceClass has one StateChanged pair, without the On prefix.
        /// </summary>
        public virtual extern void add_StateChanged(IColorSemEdsSourceEvents_StateChangedEventHandler h);
        public virtual extern void remove_StateChanged(IColorSemEdsSourceEvents_StateChangedEventHandler h);
    }

    public partial class AperturesClass
    {
        /// <summary>
        /// AperturesClass declares one extern event for aperture list changes.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.IAperturesEvents_OnAperturesListChangedEventHandler OnAperturesListChanged;
    }

    public partial class TLD3Class
    {
        /// <summary>
        /// TLD3Class declares the three shared detector events.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    public partial class ManualExchangeDeviceClass
    {
        /// <summary>
        /// ManualExchangeDeviceClass has three pairs: state, vent state and pump state.
        /// </summary>
        public virtual extern void add_OnStateChanged(IManualExchangeDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IManualExchangeDeviceEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The vent-state and pump-state pairs have separate delegate types.
        /// </summary>
        public virtual extern void add_OnVentStateChanged(IManualExchangeDeviceEvents_OnVentStateChangedEventHandler h);
        public virtual extern void remove_OnVentStateChanged(IManualExchangeDeviceEvents_OnVentStateChangedEventHandler h);
        public virtual extern void add_OnPumpStateChanged(IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler h);
        public virtual extern void remove_OnPumpStateChanged(IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler h);
    }

    public partial class VacuumPLATypeClass
    {
        /// <summary>
        /// VacuumPLATypeClass has the nine-pair state-control set as method pairs, while
        /// VacuumPLAFamilyClass declares the same members as events.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumPLATypeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumPLATypeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumPLATypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumPLATypeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumPLATypeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumPLATypeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IVacuumPLATypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumPLATypeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumPLATypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumPLATypeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IVacuumPLATypeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumPLATypeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class MessageListClass
    {
        /// <summary>
        /// MessageListClass has three pairs: entry added, entry retracted and list emptied.
        /// </summary>
        public virtual extern void add_OnMessageListEntryAdded(IMessageListEvents_OnMessageListEntryAddedEventHandler h);
        public virtual extern void remove_OnMessageListEntryAdded(IMessageListEvents_OnMessageListEntryAddedEventHandler h);
        public virtual extern void add_OnMessageListEntryRetracted(IMessageListEvents_OnMessageListEntryRetractedEventHandler h);
        public virtual extern void remove_OnMessageListEntryRetracted(IMessageListEvents_OnMessageListEntryRetractedEventHandler h);
        /// <summary>
        /// The list-emptied pair is separate from the per-entry pairs.
        /// </summary>
        public virtual extern void add_OnMessageListEmptied(IMessageListEvents_OnMessageListEmptiedEventHandler h);
        public virtual extern void remove_OnMessageListEmptied(IMessageListEvents_OnMessageListEmptiedEventHandler h);
    }

    public partial class MultiGisGasClass
    {
        /// <summary>
        /// MultiGisGasClass declares eight extern events covering state, actual and target
        /// temperature, controllable, duty cycle, maximum temperature from limit, purge allowed and
        /// duty cycle limit.
        /// </summary>
        public virtual extern event IMultiGisGasEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event IMultiGisGasEvents_OnActualTemperatureChangedEventHandler OnActualTemperatureChanged;
        public virtual extern event IMultiGisGasEvents_OnTargetTemperatureChangedEventHandler OnTargetTemperatureChanged;
        public virtual extern event IMultiGisGasEvents_OnControllableChangedEventHandler OnControllableChanged;
        /// <summary>
        /// OnDutyCycleChanged and OnDutyCycleLimitChanged are separate events.
        /// </summary>
        public virtual extern event IMultiGisGasEvents_OnDutyCycleChangedEventHandler OnDutyCycleChanged;
        public virtual extern event IMultiGisGasEvents_OnMaxTemperatureFromLimitChangedEventHandler OnMaxTemperatureFromLimitChanged;
        /// <summary>
        /// OnPurgeAllowedChanged here has a different delegate type from the event of the same name
        /// in MultiGisGasesClass.
        /// </summary>
        public virtual extern event IMultiGisGasEvents_OnPurgeAllowedChangedEventHandler OnPurgeAllowedChanged;
        public virtual extern event IMultiGisGasEvents_OnDutyCycleLimitChangedEventHandler OnDutyCycleLimitChanged;
    }

    public partial class MultiGisGasesClass
    {
        /// <summary>
        /// MultiGisGasesClass declares four extern events: state, gas application, inject allowed
        /// and purge allowed.
        /// </summary>
        public virtual extern event IMultiGisGasesEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event IMultiGisGasesEvents_OnGasApplicationChangedEventHandler OnGasApplicationChanged;
        public virtual extern event IMultiGisGasesEvents_OnInjectAllowedChangedEventHandler OnInjectAllowedChanged;
        public virtual extern event IMultiGisGasesEvents_OnPurgeAllowedChangedEventHandler OnPurgeAllowedChanged;
    }

    public partial class MultiGisNozzleClass
    {
        /// <summary>
        /// MultiGisNozzleClass has six pairs. The first three reuse IRetractableDeviceEvents_ types
        /// from RetractableDeviceClass; the last three use IMultiGisNozzleEvents_ types.
        /// </summary>
        public virtual extern void add_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler h);
        public virtual extern void add_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler h);
        public virtual extern void remove_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler h);
        public virtual extern void add_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler h);
        public virtual extern void remove_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler h);
        /// <summary>
        /// From here the handlers are nozzle-specific, with fully qualified IMultiGisNozzleEvents_
        /// types.
        /// </summary>
        public virtual extern void add_OnNozzleStateChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler h);
        public virtual extern void remove_OnNozzleStateChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler h);
        /// <summary>
        /// The current-position pair is separate from the positions-list pair below.
        /// </summary>
        public virtual extern void add_OnNozzleCurrentPositionChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler h);
        public virtual extern void remove_OnNozzleCurrentPositionChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler h);
        public virtual extern void add_OnNozzlePositionsChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler h);
        public virtual extern void remove_OnNozzlePositionsChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler h);
    }

    public partial class MultiGisUnitClass
    {
        /// <summary>
        /// MultiGisUnitClass declares one extern event for gas settings changes.
        /// </summary>
        public virtual extern event IMultiGisUnitEvents_OnGasesSettingsChangedEventHandler OnGasesSettingsChanged;
    }

    public partial class MultiPositionRetractableDeviceClass
    {
        /// <summary>
        /// MultiPositionRetractableDeviceClass declares three extern events: actual named position,
        /// allowed named positions and state.
        /// </summary>
        public virtual extern event IMultiPositionRetractableDeviceEvents_OnActualNamedPositionChangedEventHandler OnActualNamedPositionChanged;
        public virtual extern event IMultiPositionRetractableDeviceEvents_OnAllowedNamedPositionsChangedEventHandler OnAllowedNamedPositionsChanged;
        public virtual extern event IMultiPositionRetractableDeviceEvents_OnStateChangedEventHandler OnStateChanged;
    }

    public partial class NOCClass
    {
        /// <summary>
        /// NOCClass declares five extern events: the three shared detector events plus two
        /// INocEvents_ ones.
        /// </summary>
        public virtual extern event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        public virtual extern event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        public virtual extern event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
        /// <summary>
        /// The NOC-specific events, working position and button state, use INocEvents_ types.
        /// </summary>
        public virtual extern event INocEvents_OnNocWorkingPositionChangedEventHandler OnNocWorkingPositionChanged;
        public virtual extern event INocEvents_OnNocButtonStateChangedEventHandler OnNocButtonStateChanged;
    }

    public partial class NanochemixGasClass
    {
        /// <summary>
        /// NanochemixGasClass declares state and controllable as extern events, while
        /// NanochemixNozzleClass exposes the same names as methods.
        /// </summary>
        public virtual extern event Rendario.XT.Instrument.gen.INanochemixGasEvents_OnStateChangedEventHandler OnStateChanged;
        public virtual extern event Rendario.XT.Instrument.gen.INanochemixGasEvents_OnControllableChangedEventHandler OnControllableChanged;
    }

    public partial class PatternLineClass
    {
        /// <summary>
        /// PatternLineClass declares error and state-change extern events.
        /// </summary>
        public virtual extern event IPatternLineEvents_OnErrorEventHandler OnError;
        public virtual extern event IPatternLineEvents_OnStateChangedEventHandler OnStateChanged;
    }

    public partial class VacuumCleanConnectFlushModeClass
    {
        /// <summary>
        /// VacuumCleanConnectFlushModeClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void add_OnError(IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore comes from _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class TemperatureStageHumidityStateControlClass
    {
        /// <summary>
        /// TemperatureStageHumidityStateControlClass declares the nine state-control members as
        /// extern events.
        /// </summary>
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        public virtual extern event ITemperatureStageHumidityStateControlEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The event _OnSynchronizedChanged yields double-underscore accessors.
        /// </summary>
        public virtual extern event ITemperatureStageHumidityStateControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class ControlItemFegSourceModeClass
    {
        /// <summary>
        /// ControlItemFegSourceModeClass has the nine-pair state-control set.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemFegSourceModeEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemFegSourceModeEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IControlItemFegSourceModeEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemFegSourceModeEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemFegSourceModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemFegSourceModeEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes IControlItemFegSourceModeEvents_OnErrorEventHandler.
        /// </summary>
        public virtual extern void add_OnError(IControlItemFegSourceModeEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemFegSourceModeEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class VacuumExchangeLocksClass
    {
        /// <summary>
        /// VacuumExchangeLocksClass takes a handler type named ILoadlockAccessEvents_ for its
        /// single client-changed pair.
        /// </summary>
        public virtual extern void add_OnClientChanged(ILoadlockAccessEvents_OnClientChangedEventHandler h);
        public virtual extern void remove_OnClientChanged(ILoadlockAccessEvents_OnClientChangedEventHandler h);
    }

    public partial class VacuumBakeOutClass
    {
        /// <summary>
        /// VacuumBakeOutClass has the nine-pair state-control set with
        /// IVacuumBakeOut_GIVBehavior_Events_ types. These are distinct from the EColumnHeater
        /// behaviour types of VacuumBakeOutEColumnHeaterClass.
        /// </summary>
        public virtual extern void add_OnValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnFinished(IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnStateAllowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler h);
        public virtual extern void remove_OnStateAllowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler h);
        public virtual extern void add_OnStateDisallowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler h);
        public virtual extern void remove_OnStateDisallowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler h);
        /// <summary>
        /// The error pair takes the GIV behaviour error delegate.
        /// </summary>
        public virtual extern void add_OnError(IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler h);
        /// <summary>
        /// The leading underscore in _OnSynchronizedChanged gives these last methods their double
        /// underscore.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler h);
    }
}
