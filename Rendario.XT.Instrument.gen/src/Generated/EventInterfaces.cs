// _Event interfaces of the event sources, generated from the event providers: event members where the provider
// implements events, add_/remove_ pairs where it implements methods (the ISessionEvents_Event pattern).
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Rendario.XT.Common.gen;

    /// <summary>
    /// Subscription is by explicit method call: callers write add_OnFinished(handler), because
    /// these are ordinary interface methods and C# += does not apply to them. When the interface is
    /// reached on a COM object wrapper, the runtime sends these calls to
    /// IActionEvents_EventProvider, the class named in the attribute. ComVisible(false) keeps the
    /// interface itself out of COM export. There are eleven add/remove pairs, one per event.
    /// </summary>
    [ComEventInterface(typeof(IActionEvents), typeof(IActionEvents_EventProvider)), ComVisible(false)]
    public interface IActionEvents_Event
    {
        /// <summary>
        /// Each remove_ takes the same delegate type as the add_ above it. Keep every pair
        /// together: an add_ declared without its remove_ leaves no way through this interface to
        /// end the subscription.
        /// </summary>
        void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        void add_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        void remove_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        void add_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        void remove_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        void add_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        /// <summary>
        /// OnTimeoutChanged appears only on this action interface, between the abortable and
        /// progress pairs; no other events interface here has a timeout event.
        /// </summary>
        void add_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        void remove_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        void add_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        void remove_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        void add_OnFinished(IActionEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IActionEvents_OnFinishedEventHandler h);
        void add_OnError(IActionEvents_OnErrorEventHandler h);
        void remove_OnError(IActionEvents_OnErrorEventHandler h);
        /// <summary>
        /// Cancellation and abort are separate outcomes, each with its own pair (OnCancelled,
        /// OnAborted). Both are distinct from OnFinished and OnError, so a handler waiting for the
        /// action to end may need all four.
        /// </summary>
        void add_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        void remove_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        void add_OnAborted(IActionEvents_OnAbortedEventHandler h);
        void remove_OnAborted(IActionEvents_OnAbortedEventHandler h);
        /// <summary>
        /// This event name has no leading underscore, unlike _OnSynchronizedChanged on the
        /// control-item interfaces further down. The methods are therefore
        /// add_OnSynchronizedChanged, not add__OnSynchronizedChanged.
        /// </summary>
        void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
        void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// A single pair for ActiveStageChanged. The delegate is written with its full namespace; a
    /// type in this namespace is found before anything imported from Rendario.XT.Common.gen, so an
    /// unqualified name would mean the same type.
    /// </summary>
    [ComEventInterface(typeof(IActiveStageEvents), typeof(IActiveStageEvents_EventProvider)), ComVisible(false)]
    public interface IActiveStageEvents_Event
    {
        void add_ActiveStageChanged(Rendario.XT.Instrument.gen.IActiveStageEvents_ActiveStageChangedEventHandler h);
        void remove_ActiveStageChanged(Rendario.XT.Instrument.gen.IActiveStageEvents_ActiveStageChangedEventHandler h);
    }

    /// <summary>
    /// Nine events form the set that recurs on many state-control interfaces below: OnValueChanged,
    /// OnTargetValueChanged, OnFinished, OnControllableChanged, OnAbortableChanged,
    /// OnStateAllowedChanged, OnStateDisallowedChanged, OnError and _OnSynchronizedChanged.
    /// Delegates here are written gen.X. Inside this namespace, gen resolves through the enclosing
    /// Rendario.XT.Instrument to Rendario.XT.Instrument.gen, so a type named gen added to this
    /// namespace would change what the prefix means.
    /// </summary>
    [ComEventInterface(typeof(IActiveStageStateControlEvents), typeof(IActiveStageStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IActiveStageStateControlEvents_Event
    {
        void add_OnValueChanged(gen.IActiveStageStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(gen.IActiveStageStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(gen.IActiveStageStateControlEvents_OnTargetValueChangedEventHandler h);
        /// <summary>
        /// OnFinished is separate from OnValueChanged and OnTargetValueChanged. A caller that sets
        /// a target and waits for completion listens here, not for the value to reach the target.
        /// </summary>
        void add_OnFinished(gen.IActiveStageStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(gen.IActiveStageStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(gen.IActiveStageStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(gen.IActiveStageStateControlEvents_OnAbortableChangedEventHandler h);
        /// <summary>
        /// Allowed and disallowed states are reported by two separate pairs, not one. A handler
        /// tracking which states are permitted needs both.
        /// </summary>
        void add_OnStateAllowedChanged(gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(gen.IActiveStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(gen.IActiveStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(gen.IActiveStageStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(gen.IActiveStageStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// The event name itself starts with an underscore, so the accessor names get a double
        /// underscore after add and remove. A search for add_OnSynchronizedChanged will not find
        /// these methods.
        /// </summary>
        void add__OnSynchronizedChanged(gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(gen.IActiveStageStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, OnAllowedChanged and OnCurrentStepChanged. Their delegate names are unqualified
    /// and are found in this namespace or in the imported Rendario.XT.Common.gen.
    /// </summary>
    [ComEventInterface(typeof(IAlignmentProcedureEvents), typeof(IAlignmentProcedureEvents_EventProvider)), ComVisible(false)]
    public interface IAlignmentProcedureEvents_Event
    {
        void add_OnAllowedChanged(IAlignmentProcedureEvents_OnAllowedChangedEventHandler h);
        void remove_OnAllowedChanged(IAlignmentProcedureEvents_OnAllowedChangedEventHandler h);
        void add_OnCurrentStepChanged(IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler h);
        void remove_OnCurrentStepChanged(IAlignmentProcedureEvents_OnCurrentStepChangedEventHandler h);
    }

    /// <summary>
    /// Declared as a C# event rather than a method pair, so callers use += and -=. The compiler
    /// produces add_OnAperturesListChanged and remove_OnAperturesListChanged, the same accessor
    /// names that the method-style interfaces spell out by hand. On a COM object wrapper those
    /// accessors go to IAperturesEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(IAperturesEvents), typeof(IAperturesEvents_EventProvider)), ComVisible(false)]
    public interface IAperturesEvents_Event
    {
        event Rendario.XT.Instrument.gen.IAperturesEvents_OnAperturesListChangedEventHandler OnAperturesListChanged;
    }

    /// <summary>
    /// Three pairs in the order OnGoingIdle, OnWentIdle, OnTimerReset. Going idle and having gone
    /// idle are separate events, so a handler can react before and after the change.
    /// </summary>
    [ComEventInterface(typeof(IAutoIdleControlEvents), typeof(IAutoIdleControlEvents_EventProvider)), ComVisible(false)]
    public interface IAutoIdleControlEvents_Event
    {
        void add_OnGoingIdle(IAutoIdleControlEvents_OnGoingIdleEventHandler h);
        void remove_OnGoingIdle(IAutoIdleControlEvents_OnGoingIdleEventHandler h);
        void add_OnWentIdle(IAutoIdleControlEvents_OnWentIdleEventHandler h);
        void remove_OnWentIdle(IAutoIdleControlEvents_OnWentIdleEventHandler h);
        void add_OnTimerReset(IAutoIdleControlEvents_OnTimerResetEventHandler h);
        void remove_OnTimerReset(IAutoIdleControlEvents_OnTimerResetEventHandler h);
    }

    /// <summary>
    /// Five pairs. The last two both belong to the FlipGridHoldersToState action, one for its state
    /// and one for its progress, so a caller following that action subscribes to both.
    /// </summary>
    [ComEventInterface(typeof(IAutomaticQuickFlipGridHolderControlEvents), typeof(IAutomaticQuickFlipGridHolderControlEvents_EventProvider)), ComVisible(false)]
    public interface IAutomaticQuickFlipGridHolderControlEvents_Event
    {
        void add_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler h);
        void remove_OnGridHoldersChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler h);
        void add_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler h);
        void remove_OnGridHoldersStatesChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler h);
        void add_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler h);
        void remove_OnGridHoldersControllabilityInfoChanged(IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler h);
        void add_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler h);
        void remove_OnFlipGridHoldersToStateActionStateChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler h);
        void add_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler h);
        void remove_OnFlipGridHoldersToStateProgressChanged(IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member state-control set, method style, in the same order as
    /// IActiveStageStateControlEvents_Event, with unqualified delegate names.
    /// </summary>
    [ComEventInterface(typeof(IAutomaticQuickFlipHolderStateControlEvents), typeof(IAutomaticQuickFlipHolderStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IAutomaticQuickFlipHolderStateControlEvents_Event
    {
        void add_OnValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IAutomaticQuickFlipHolderStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IAutomaticQuickFlipHolderStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IAutomaticQuickFlipHolderStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IAutomaticQuickFlipHolderStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(IAutomaticQuickFlipHolderStateControlEvents_OnErrorEventHandler h);
        /// <summary>
        /// Double underscore again, because the event is named _OnSynchronizedChanged.
        /// </summary>
        void add__OnSynchronizedChanged(IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IAutomaticQuickFlipHolderStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set once more, with every delegate written in full as
    /// Rendario.XT.Instrument.gen.X. That spelling and the unqualified one name the same types.
    /// </summary>
    [ComEventInterface(typeof(IAutomaticQuickFlipSocketStateControlEvents), typeof(IAutomaticQuickFlipSocketStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IAutomaticQuickFlipSocketStateControlEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IAutomaticQuickFlipSocketStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs: one for validity (OnIsValidChanged) and one for the set of allowed values
    /// (OnAllowedValuesChanged). The two are reported independently.
    /// </summary>
    [ComEventInterface(typeof(IAvailableValuesFloatEvents), typeof(IAvailableValuesFloatEvents_EventProvider)), ComVisible(false)]
    public interface IAvailableValuesFloatEvents_Event
    {
        void add_OnIsValidChanged(IAvailableValuesFloatEvents_OnIsValidChangedEventHandler h);
        void remove_OnIsValidChanged(IAvailableValuesFloatEvents_OnIsValidChangedEventHandler h);
        void add_OnAllowedValuesChanged(IAvailableValuesFloatEvents_OnAllowedValuesChangedEventHandler h);
        void remove_OnAllowedValuesChanged(IAvailableValuesFloatEvents_OnAllowedValuesChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnListChanged; its delegate type belongs to the beam currents family only.
    /// </summary>
    [ComEventInterface(typeof(IBeamCurrentsEvents), typeof(IBeamCurrentsEvents_EventProvider)), ComVisible(false)]
    public interface IBeamCurrentsEvents_Event
    {
        void add_OnListChanged(IBeamCurrentsEvents_OnListChangedEventHandler h);
        void remove_OnListChanged(IBeamCurrentsEvents_OnListChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs. Scan start and scan stop are separate events rather than one state event, so a
    /// handler following a scan needs both; parameter changes have their own pair.
    /// </summary>
    [ComEventInterface(typeof(IBeamOnEdgeEvents), typeof(IBeamOnEdgeEvents_EventProvider)), ComVisible(false)]
    public interface IBeamOnEdgeEvents_Event
    {
        void add_OnBeamOnEdgeParameterChanged(IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler h);
        void remove_OnBeamOnEdgeParameterChanged(IBeamOnEdgeEvents_OnBeamOnEdgeParameterChangedEventHandler h);
        void add_OnBeamOnEdgeScanStart(IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler h);
        void remove_OnBeamOnEdgeScanStart(IBeamOnEdgeEvents_OnBeamOnEdgeScanStartEventHandler h);
        void add_OnBeamOnEdgeScanStop(IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler h);
        void remove_OnBeamOnEdgeScanStop(IBeamOnEdgeEvents_OnBeamOnEdgeScanStopEventHandler h);
    }

    /// <summary>
    /// Six pairs whose names carry no On prefix (StateChanged, HomedAxesChanged and so on).
    /// ICompustageDeviceEvents_Event repeats all six and adds one more.
    /// </summary>
    [ComEventInterface(typeof(IBulkStageDeviceEvents), typeof(IBulkStageDeviceEvents_EventProvider)), ComVisible(false)]
    public interface IBulkStageDeviceEvents_Event
    {
        void add_StateChanged(IBulkStageDeviceEvents_StateChangedEventHandler h);
        void remove_StateChanged(IBulkStageDeviceEvents_StateChangedEventHandler h);
        void add_HomedAxesChanged(IBulkStageDeviceEvents_HomedAxesChangedEventHandler h);
        void remove_HomedAxesChanged(IBulkStageDeviceEvents_HomedAxesChangedEventHandler h);
        void add_LockedAxesChanged(IBulkStageDeviceEvents_LockedAxesChangedEventHandler h);
        void remove_LockedAxesChanged(IBulkStageDeviceEvents_LockedAxesChangedEventHandler h);
        void add_HomeableAxesChanged(IBulkStageDeviceEvents_HomeableAxesChangedEventHandler h);
        void remove_HomeableAxesChanged(IBulkStageDeviceEvents_HomeableAxesChangedEventHandler h);
        /// <summary>
        /// HomingInProgressChanged and HomingProgressChanged differ only by the word In. Each takes
        /// its own delegate type, so keep the names straight when wiring handlers.
        /// </summary>
        void add_HomingInProgressChanged(IBulkStageDeviceEvents_HomingInProgressChangedEventHandler h);
        void remove_HomingInProgressChanged(IBulkStageDeviceEvents_HomingInProgressChangedEventHandler h);
        void add_HomingProgressChanged(IBulkStageDeviceEvents_HomingProgressChangedEventHandler h);
        void remove_HomingProgressChanged(IBulkStageDeviceEvents_HomingProgressChangedEventHandler h);
    }

    /// <summary>
    /// Empty. The attribute names a source interface and a provider, but nothing can be subscribed
    /// through this declaration.
    /// </summary>
    [ComEventInterface(typeof(IBulkStageImageNavigationEvents), typeof(IBulkStageImageNavigationEvents_EventProvider)), ComVisible(false)]
    public interface IBulkStageImageNavigationEvents_Event
    {
    }

    /// <summary>
    /// Two pairs. The second is LinkingAllowed, without the Changed suffix that
    /// ICompustageNavigationEvents_Event uses for LinkingAllowedChanged, so the method names differ
    /// between the two stage types.
    /// </summary>
    [ComEventInterface(typeof(IBulkStageNavigationEvents), typeof(IBulkStageNavigationEvents_EventProvider)), ComVisible(false)]
    public interface IBulkStageNavigationEvents_Event
    {
        void add_LinkingStateChanged(IBulkStageNavigationEvents_LinkingStateChangedEventHandler h);
        void remove_LinkingStateChanged(IBulkStageNavigationEvents_LinkingStateChangedEventHandler h);
        void add_LinkingAllowed(IBulkStageNavigationEvents_LinkingAllowedEventHandler h);
        void remove_LinkingAllowed(IBulkStageNavigationEvents_LinkingAllowedEventHandler h);
    }

    /// <summary>
    /// One pair for OnCollectionChanged, with the delegate named in full; it resolves to the same
    /// type an unqualified name would.
    /// </summary>
    [ComEventInterface(typeof(ICADPositionsEvents), typeof(ICADPositionsEvents_EventProvider)), ComVisible(false)]
    public interface ICADPositionsEvents_Event
    {
        void add_OnCollectionChanged(Rendario.XT.Instrument.gen.ICADPositionsEvents_OnCollectionChangedEventHandler h);
        void remove_OnCollectionChanged(Rendario.XT.Instrument.gen.ICADPositionsEvents_OnCollectionChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs: beam state, scan-patterning state and expected beam currents, each with a
    /// delegate type of its own.
    /// </summary>
    [ComEventInterface(typeof(ICPBeamEvents), typeof(ICPBeamEvents_EventProvider)), ComVisible(false)]
    public interface ICPBeamEvents_Event
    {
        void add_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(ICPBeamEvents_OnStateChangedEventHandler h);
        void add_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        void remove_OnScanPatterningStateChanged(ICPBeamEvents_OnScanPatterningStateChangedEventHandler h);
        void add_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
        void remove_OnExpectedBeamCurrentsChanged(ICPBeamEvents_OnExpectedBeamCurrentsChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, resolution and depth. Each event has its own delegate type, so one handler
    /// instance cannot be registered for both.
    /// </summary>
    [ComEventInterface(typeof(ICameraResolutionEvents), typeof(ICameraResolutionEvents_EventProvider)), ComVisible(false)]
    public interface ICameraResolutionEvents_Event
    {
        void add_OnResolutionChanged(ICameraResolutionEvents_OnResolutionChangedEventHandler h);
        void remove_OnResolutionChanged(ICameraResolutionEvents_OnResolutionChangedEventHandler h);
        void add_OnDepthChanged(ICameraResolutionEvents_OnDepthChangedEventHandler h);
        void remove_OnDepthChanged(ICameraResolutionEvents_OnDepthChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event; callers subscribe with += on a reference typed as this interface.
    /// </summary>
    [ComEventInterface(typeof(IChargeNeutralizerEvents), typeof(IChargeNeutralizerEvents_EventProvider)), ComVisible(false)]
    public interface IChargeNeutralizerEvents_Event
    {
        event IChargeNeutralizerEvents_OnChargeNeutralizerStateChangedEventHandler OnChargeNeutralizerStateChanged;
    }

    /// <summary>
    /// One pair named StateChanged, with no On prefix, like the other ColorSem events interfaces
    /// that follow.
    /// </summary>
    [ComEventInterface(typeof(IColorSemEdsSourceEvents), typeof(IColorSemEdsSourceEvents_EventProvider)), ComVisible(false)]
    public interface IColorSemEdsSourceEvents_Event
    {
        void add_StateChanged(IColorSemEdsSourceEvents_StateChangedEventHandler h);
        void remove_StateChanged(IColorSemEdsSourceEvents_StateChangedEventHandler h);
    }

    /// <summary>
    /// EngineAttached and EngineDetached are separate pairs. A caller mirroring the set of attached
    /// engines needs both.
    /// </summary>
    [ComEventInterface(typeof(IColorSemEngineSelectorEvents), typeof(IColorSemEngineSelectorEvents_EventProvider)), ComVisible(false)]
    public interface IColorSemEngineSelectorEvents_Event
    {
        void add_EngineAttached(IColorSemEngineSelectorEvents_EngineAttachedEventHandler h);
        void remove_EngineAttached(IColorSemEngineSelectorEvents_EngineAttachedEventHandler h);
        void add_EngineDetached(IColorSemEngineSelectorEvents_EngineDetachedEventHandler h);
        void remove_EngineDetached(IColorSemEngineSelectorEvents_EngineDetachedEventHandler h);
    }

    /// <summary>
    /// Two pairs, for the active context and the active engines. IColorSemContext, with GetEngine
    /// and the save methods, is the context type in this namespace.
    /// </summary>
    [ComEventInterface(typeof(IColorSemManagerEvents), typeof(IColorSemManagerEvents_EventProvider)), ComVisible(false)]
    public interface IColorSemManagerEvents_Event
    {
        void add_ActiveContextChanged(IColorSemManagerEvents_ActiveContextChangedEventHandler h);
        void remove_ActiveContextChanged(IColorSemManagerEvents_ActiveContextChangedEventHandler h);
        void add_ActiveEnginesChanged(IColorSemManagerEvents_ActiveEnginesChangedEventHandler h);
        void remove_ActiveEnginesChanged(IColorSemManagerEvents_ActiveEnginesChangedEventHandler h);
    }

    /// <summary>
    /// Four C# events for three enabled flags and the engine binning value. Their names have no On
    /// prefix, and each event has its own delegate type.
    /// </summary>
    [ComEventInterface(typeof(IColorSemSettingsEvents), typeof(IColorSemSettingsEvents_EventProvider)), ComVisible(false)]
    public interface IColorSemSettingsEvents_Event
    {
        event IColorSemSettingsEvents_ContextCreationEnabledChangedEventHandler ContextCreationEnabledChanged;
        event IColorSemSettingsEvents_ObjectBasedSegmentationEnabledChangedEventHandler ObjectBasedSegmentationEnabledChanged;
        event IColorSemSettingsEvents_GrossCountEngineBinningChangedEventHandler GrossCountEngineBinningChanged;
        event IColorSemSettingsEvents_RawEdsStreamPersistingEnabledChangedEventHandler RawEdsStreamPersistingEnabledChanged;
    }

    /// <summary>
    /// Two pairs. The ActiveRodChanged delegate takes a single string named ActiveRod, so a handler
    /// receives the rod by name, not as an object.
    /// </summary>
    [ComEventInterface(typeof(ICompustageActiveRodEvents), typeof(ICompustageActiveRodEvents_EventProvider)), ComVisible(false)]
    public interface ICompustageActiveRodEvents_Event
    {
        void add_ActiveRodChanged(ICompustageActiveRodEvents_ActiveRodChangedEventHandler h);
        void remove_ActiveRodChanged(ICompustageActiveRodEvents_ActiveRodChangedEventHandler h);
        void add_AvailableRodsChanged(ICompustageActiveRodEvents_AvailableRodsChangedEventHandler h);
        void remove_AvailableRodsChanged(ICompustageActiveRodEvents_AvailableRodsChangedEventHandler h);
    }

    /// <summary>
    /// Seven pairs: the six of IBulkStageDeviceEvents_Event in the same order, with RodStateChanged
    /// inserted after LockedAxesChanged. The delegate types belong to this interface's own family.
    /// </summary>
    [ComEventInterface(typeof(ICompustageDeviceEvents), typeof(ICompustageDeviceEvents_EventProvider)), ComVisible(false)]
    public interface ICompustageDeviceEvents_Event
    {
        void add_StateChanged(ICompustageDeviceEvents_StateChangedEventHandler h);
        void remove_StateChanged(ICompustageDeviceEvents_StateChangedEventHandler h);
        void add_HomedAxesChanged(ICompustageDeviceEvents_HomedAxesChangedEventHandler h);
        void remove_HomedAxesChanged(ICompustageDeviceEvents_HomedAxesChangedEventHandler h);
        void add_LockedAxesChanged(ICompustageDeviceEvents_LockedAxesChangedEventHandler h);
        void remove_LockedAxesChanged(ICompustageDeviceEvents_LockedAxesChangedEventHandler h);
        void add_RodStateChanged(ICompustageDeviceEvents_RodStateChangedEventHandler h);
        void remove_RodStateChanged(ICompustageDeviceEvents_RodStateChangedEventHandler h);
        void add_HomeableAxesChanged(ICompustageDeviceEvents_HomeableAxesChangedEventHandler h);
        void remove_HomeableAxesChanged(ICompustageDeviceEvents_HomeableAxesChangedEventHandler h);
        void add_HomingInProgressChanged(ICompustageDeviceEvents_HomingInProgressChangedEventHandler h);
        void remove_HomingInProgressChanged(ICompustageDeviceEvents_HomingInProgressChangedEventHandler h);
        void add_HomingProgressChanged(ICompustageDeviceEvents_HomingProgressChangedEventHandler h);
        void remove_HomingProgressChanged(ICompustageDeviceEvents_HomingProgressChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs with full delegate names: linking state, whether linking is allowed, and whether
    /// a compucentric flip is allowed.
    /// </summary>
    [ComEventInterface(typeof(ICompustageNavigationEvents), typeof(ICompustageNavigationEvents_EventProvider)), ComVisible(false)]
    public interface ICompustageNavigationEvents_Event
    {
        void add_LinkingStateChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler h);
        void remove_LinkingStateChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingStateChangedEventHandler h);
        void add_LinkingAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler h);
        void remove_LinkingAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_LinkingAllowedChangedEventHandler h);
        void add_CompucentricFlipAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler h);
        void remove_CompucentricFlipAllowedChanged(Rendario.XT.Instrument.gen.ICompustageNavigationEvents_CompucentricFlipAllowedChangedEventHandler h);
    }

    /// <summary>
    /// Four C# events covering a list entry: added, updated, retracted and tick. Each has its own
    /// delegate type.
    /// </summary>
    [ComEventInterface(typeof(IConsumableListEvents), typeof(IConsumableListEvents_EventProvider)), ComVisible(false)]
    public interface IConsumableListEvents_Event
    {
        event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryAddedEventHandler OnConsumableListEntryAdded;
        event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryUpdatedEventHandler OnConsumableListEntryUpdated;
        event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryRetractedEventHandler OnConsumableListEntryRetracted;
        event Rendario.XT.Instrument.gen.IConsumableListEvents_OnConsumableListEntryTickEventHandler OnConsumableListEntryTick;
    }

    /// <summary>
    /// Seven C# events, not nine: there is no OnStateAllowedChanged or OnStateDisallowedChanged,
    /// and OnFinished comes first, ahead of the value events.
    /// </summary>
    [ComEventInterface(typeof(IControlItemBooleanEvents), typeof(IControlItemBooleanEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemBooleanEvents_Event
    {
        event IControlItemBooleanEvents_OnFinishedEventHandler OnFinished;
        event IControlItemBooleanEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IControlItemBooleanEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IControlItemBooleanEvents_OnValueChangedEventHandler OnValueChanged;
        event IControlItemBooleanEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IControlItemBooleanEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// An event whose name starts with an underscore. It is subscribed with
        /// obj._OnSynchronizedChanged += handler, and its compiled accessors are
        /// add__OnSynchronizedChanged and remove__OnSynchronizedChanged.
        /// </summary>
        event IControlItemBooleanEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member state-control set, method style, with every delegate written with its full
    /// namespace.
    /// </summary>
    [ComEventInterface(typeof(IControlItemDetectorModeEvents), typeof(IControlItemDetectorModeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemDetectorModeEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnErrorEventHandler h);
        void remove_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The same nine pairs as the detector-mode interface above, but with delegates of the
    /// DetectorType family. The two families are distinct types, so handlers built for one cannot
    /// be passed to the other.
    /// </summary>
    [ComEventInterface(typeof(IControlItemDetectorTypeEvents), typeof(IControlItemDetectorTypeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemDetectorTypeEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnErrorEventHandler h);
        void remove_OnError(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemDetectorTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, with unqualified delegate names from the
    /// DynamicContrastMode family.
    /// </summary>
    [ComEventInterface(typeof(IControlItemDynamicContrastModeEvents), typeof(IControlItemDynamicContrastModeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemDynamicContrastModeEvents_Event
    {
        void add_OnValueChanged(IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemDynamicContrastModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemDynamicContrastModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemDynamicContrastModeEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemDynamicContrastModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set again for the external transfer state, method style.
    /// </summary>
    [ComEventInterface(typeof(IControlItemExternalTransferStateEvents), typeof(IControlItemExternalTransferStateEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemExternalTransferStateEvents_Event
    {
        void add_OnValueChanged(IControlItemExternalTransferStateEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemExternalTransferStateEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemExternalTransferStateEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemExternalTransferStateEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemExternalTransferStateEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemExternalTransferStateEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the forced start type.
    /// </summary>
    [ComEventInterface(typeof(IControlItemFegForcedStartTypeEvents), typeof(IControlItemFegForcedStartTypeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemFegForcedStartTypeEvents_Event
    {
        void add_OnValueChanged(IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemFegForcedStartTypeEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemFegForcedStartTypeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the source mode.
    /// </summary>
    [ComEventInterface(typeof(IControlItemFegSourceModeEvents), typeof(IControlItemFegSourceModeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemFegSourceModeEvents_Event
    {
        void add_OnValueChanged(IControlItemFegSourceModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemFegSourceModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemFegSourceModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemFegSourceModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemFegSourceModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemFegSourceModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemFegSourceModeEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemFegSourceModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Declares the nine state-control events as C# events but carries only ComVisible(false). With
    /// no ComEventInterface, nothing here links it to a source interface or an event provider,
    /// unlike the interfaces on either side of it.
    /// </summary>
    [ComVisible(false)]
    public interface IControlItemFegStateMachineEvents_Event
    {
        event IControlItemFegStateMachineEvents_OnValueChangedEventHandler OnValueChanged;
        event IControlItemFegStateMachineEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IControlItemFegStateMachineEvents_OnFinishedEventHandler OnFinished;
        event IControlItemFegStateMachineEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IControlItemFegStateMachineEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IControlItemFegStateMachineEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event IControlItemFegStateMachineEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event IControlItemFegStateMachineEvents_OnErrorEventHandler OnError;
        event IControlItemFegStateMachineEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// Eleven pairs for a float control item. Besides value, target, finished, controllable,
    /// abortable and error, it has measured value, logical limits, hysteresis, synchronized and
    /// sensitivity. It has no allowed or disallowed state events. Three names start with an
    /// underscore (_OnHysteresisChanged, _OnSynchronizedChanged, _OnSensitivityChanged), which
    /// gives add__ and remove__ methods.
    /// </summary>
    [ComEventInterface(typeof(IControlItemFloatEvents), typeof(IControlItemFloatEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemFloatEvents_Event
    {
        void add_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler h);
        void add_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler h);
        /// <summary>
        /// OnMeasuredValueChanged is separate from both the value and the target events. Code
        /// showing the set value and the measured one side by side subscribes to each pair.
        /// </summary>
        void add_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        void remove_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        /// <summary>
        /// Limit changes have their own pair, so a handler that validates against the limits needs
        /// this subscription as well as the value ones.
        /// </summary>
        void add_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        void remove_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        void add__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        void remove__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        void add_OnError(IControlItemFloatEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemFloatEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        /// <summary>
        /// The last pair, after the synchronized one. This float item is the only events interface
        /// here with a sensitivity or a hysteresis event.
        /// </summary>
        void add__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
        void remove__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the holder presence state.
    /// </summary>
    [ComEventInterface(typeof(IControlItemHolderPresenceStateEvents), typeof(IControlItemHolderPresenceStateEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemHolderPresenceStateEvents_Event
    {
        void add_OnValueChanged(IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemHolderPresenceStateEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemHolderPresenceStateEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemHolderPresenceStateEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemHolderPresenceStateEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemHolderPresenceStateEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemHolderPresenceStateEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemHolderPresenceStateEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemHolderPresenceStateEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemHolderPresenceStateEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemHolderPresenceStateEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemHolderPresenceStateEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set declared as C# events with a ComEventInterface, so += on a COM object
    /// wrapper is routed through IControlItemPlasmaCleaningModeEvents_EventProvider.
    /// </summary>
    [ComEventInterface(typeof(IControlItemPlasmaCleaningModeEvents), typeof(IControlItemPlasmaCleaningModeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemPlasmaCleaningModeEvents_Event
    {
        event IControlItemPlasmaCleaningModeEvents_OnValueChangedEventHandler OnValueChanged;
        event IControlItemPlasmaCleaningModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IControlItemPlasmaCleaningModeEvents_OnFinishedEventHandler OnFinished;
        event IControlItemPlasmaCleaningModeEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IControlItemPlasmaCleaningModeEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IControlItemPlasmaCleaningModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event IControlItemPlasmaCleaningModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event IControlItemPlasmaCleaningModeEvents_OnErrorEventHandler OnError;
        event IControlItemPlasmaCleaningModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set, method style, with fully qualified delegate names.
    /// </summary>
    [ComEventInterface(typeof(IControlItemPoleTipEvents), typeof(IControlItemPoleTipEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemPoleTipEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler h);
        void remove_OnFinished(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler h);
        void remove_OnError(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IControlItemPoleTipEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the scan mode control item.
    /// </summary>
    [ComEventInterface(typeof(IControlItemScanModeEvents), typeof(IControlItemScanModeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemScanModeEvents_Event
    {
        void add_OnValueChanged(IControlItemScanModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemScanModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemScanModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemScanModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemScanModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemScanModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemScanModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemScanModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemScanModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemScanModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemScanModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemScanModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemScanModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemScanModeEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemScanModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemScanModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemScanModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the optical mode control item.
    /// </summary>
    [ComEventInterface(typeof(IControlItemSemOpticalModeEvents), typeof(IControlItemSemOpticalModeEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemSemOpticalModeEvents_Event
    {
        void add_OnValueChanged(IControlItemSemOpticalModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemSemOpticalModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemSemOpticalModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IControlItemSemOpticalModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemSemOpticalModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemSemOpticalModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemSemOpticalModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IControlItemSemOpticalModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IControlItemSemOpticalModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IControlItemSemOpticalModeEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemSemOpticalModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemSemOpticalModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnPositionChanged. IDBPositioningEvents_Event further down also has an
    /// OnPositionChanged, but as a C# event with its own delegate type.
    /// </summary>
    [ComEventInterface(typeof(IDBBeamPositioningEvents), typeof(IDBBeamPositioningEvents_EventProvider)), ComVisible(false)]
    public interface IDBBeamPositioningEvents_Event
    {
        void add_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
        void remove_OnPositionChanged(IDBBeamPositioningEvents_OnPositionChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event with its delegate written in full.
    /// </summary>
    [ComEventInterface(typeof(IDBHeightmapEvents), typeof(IDBHeightmapEvents_EventProvider)), ComVisible(false)]
    public interface IDBHeightmapEvents_Event
    {
        event Rendario.XT.Instrument.gen.IDBHeightmapEvents_OnDataChangedEventHandler OnDataChanged;
    }

    /// <summary>
    /// Nine C# events. Note OnStateChange, without the trailing d used everywhere else; a handler
    /// hooked by name needs that exact spelling. Approaching and reaching a user limit are two
    /// events, both separate from OnUserLimitsChanged.
    /// </summary>
    [ComEventInterface(typeof(IDBPositioningEvents), typeof(IDBPositioningEvents_EventProvider)), ComVisible(false)]
    public interface IDBPositioningEvents_Event
    {
        event IDBPositioningEvents_OnPositionChangedEventHandler OnPositionChanged;
        event IDBPositioningEvents_OnUserLimitsChangedEventHandler OnUserLimitsChanged;
        event IDBPositioningEvents_OnStateChangeEventHandler OnStateChange;
        event IDBPositioningEvents_OnErrorEventHandler OnError;
        event IDBPositioningEvents_OnProgressChangedEventHandler OnProgressChanged;
        event IDBPositioningEvents_OnApproachingUserLimitEventHandler OnApproachingUserLimit;
        event IDBPositioningEvents_OnReachedUserLimitEventHandler OnReachedUserLimit;
        event IDBPositioningEvents_OnActiveStageChangedEventHandler OnActiveStageChanged;
        event IDBPositioningEvents_OnTransformChangedEventHandler OnTransformChanged;
    }

    /// <summary>
    /// Three C# events. The description delegate passes the new text as one string named value, so
    /// a handler does not need to read it back.
    /// </summary>
    [ComEventInterface(typeof(IDetectorEvents), typeof(IDetectorEvents_EventProvider)), ComVisible(false)]
    public interface IDetectorEvents_Event
    {
        event IDetectorEvents_OnDetectorDescriptionChangedEventHandler OnDetectorDescriptionChanged;
        event IDetectorEvents_OnDetectorSelectableChangedEventHandler OnDetectorSelectableChanged;
        event IDetectorEvents_OnDetectorEnabledChangedEventHandler OnDetectorEnabledChanged;
    }

    /// <summary>
    /// One pair for the detector temperature state.
    /// </summary>
    [ComEventInterface(typeof(IDetectorTemperatureStateEvents), typeof(IDetectorTemperatureStateEvents_EventProvider)), ComVisible(false)]
    public interface IDetectorTemperatureStateEvents_Event
    {
        void add_OnStateChanged(IDetectorTemperatureStateEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IDetectorTemperatureStateEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// One pair whose event is named simply OnChanged, with nothing in the name about what changed
    /// in the collection.
    /// </summary>
    [ComEventInterface(typeof(IDetectorTypeCollectionEvents), typeof(IDetectorTypeCollectionEvents_EventProvider)), ComVisible(false)]
    public interface IDetectorTypeCollectionEvents_Event
    {
        void add_OnChanged(IDetectorTypeCollectionEvents_OnChangedEventHandler h);
        void remove_OnChanged(IDetectorTypeCollectionEvents_OnChangedEventHandler h);
    }

    /// <summary>
    /// Six pairs: needle state and valve state, plus four permission events (insert or retract the
    /// needle, open or close the valve), each with its own delegate.
    /// </summary>
    [ComEventInterface(typeof(IEBeamChargeNeutralizerEvents), typeof(IEBeamChargeNeutralizerEvents_EventProvider)), ComVisible(false)]
    public interface IEBeamChargeNeutralizerEvents_Event
    {
        void add_OnNeedleStateChanged(IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler h);
        void remove_OnNeedleStateChanged(IEBeamChargeNeutralizerEvents_OnNeedleStateChangedEventHandler h);
        void add_OnValveStateChanged(IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler h);
        void remove_OnValveStateChanged(IEBeamChargeNeutralizerEvents_OnValveStateChangedEventHandler h);
        void add_OnInsertNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler h);
        void remove_OnInsertNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnInsertNeedleAllowedChangedEventHandler h);
        void add_OnRetractNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler h);
        void remove_OnRetractNeedleAllowedChanged(IEBeamChargeNeutralizerEvents_OnRetractNeedleAllowedChangedEventHandler h);
        void add_OnOpenValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler h);
        void remove_OnOpenValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnOpenValveAllowedChangedEventHandler h);
        void add_OnCloseValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler h);
        void remove_OnCloseValveAllowedChanged(IEBeamChargeNeutralizerEvents_OnCloseValveAllowedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the CP2 angle type.
    /// </summary>
    [ComEventInterface(typeof(IElectronBeamAngleTypeForCP2ControlEvents), typeof(IElectronBeamAngleTypeForCP2ControlEvents_EventProvider)), ComVisible(false)]
    public interface IElectronBeamAngleTypeForCP2ControlEvents_Event
    {
        void add_OnValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IElectronBeamAngleTypeForCP2ControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IElectronBeamAngleTypeForCP2ControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler h);
        void remove_OnError(IElectronBeamAngleTypeForCP2ControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IElectronBeamAngleTypeForCP2ControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the beam mode.
    /// </summary>
    [ComEventInterface(typeof(IElectronBeamBeamModeControlEvents), typeof(IElectronBeamBeamModeControlEvents_EventProvider)), ComVisible(false)]
    public interface IElectronBeamBeamModeControlEvents_Event
    {
        void add_OnValueChanged(IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IElectronBeamBeamModeControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IElectronBeamBeamModeControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IElectronBeamBeamModeControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IElectronBeamBeamModeControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IElectronBeamBeamModeControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IElectronBeamBeamModeControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IElectronBeamBeamModeControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IElectronBeamBeamModeControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IElectronBeamBeamModeControlEvents_OnErrorEventHandler h);
        void remove_OnError(IElectronBeamBeamModeControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IElectronBeamBeamModeControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the lens mode. ISidewinderLensModeControlEvents_Event
    /// further on offers the same nine as C# events instead.
    /// </summary>
    [ComEventInterface(typeof(IElectronBeamLensModeControlEvents), typeof(IElectronBeamLensModeControlEvents_EventProvider)), ComVisible(false)]
    public interface IElectronBeamLensModeControlEvents_Event
    {
        void add_OnValueChanged(IElectronBeamLensModeControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IElectronBeamLensModeControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IElectronBeamLensModeControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IElectronBeamLensModeControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IElectronBeamLensModeControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IElectronBeamLensModeControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IElectronBeamLensModeControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IElectronBeamLensModeControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IElectronBeamLensModeControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IElectronBeamLensModeControlEvents_OnErrorEventHandler h);
        void remove_OnError(IElectronBeamLensModeControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IElectronBeamLensModeControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// One pair for resolution changes in external mode.
    /// </summary>
    [ComEventInterface(typeof(IExternalModeSettingsEvents), typeof(IExternalModeSettingsEvents_EventProvider)), ComVisible(false)]
    public interface IExternalModeSettingsEvents_Event
    {
        void add_OnResolutionChanged(IExternalModeSettingsEvents_OnResolutionChangedEventHandler h);
        void remove_OnResolutionChanged(IExternalModeSettingsEvents_OnResolutionChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs. OnErrorChanged here is a change event, distinct from the OnError events of the
    /// state-control sets.
    /// </summary>
    [ComEventInterface(typeof(IFibGunControlEvents), typeof(IFibGunControlEvents_EventProvider)), ComVisible(false)]
    public interface IFibGunControlEvents_Event
    {
        void add_OnStateChanged(IFibGunControlEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IFibGunControlEvents_OnStateChangedEventHandler h);
        void add_OnMaintainWindowStatusChanged(IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler h);
        void remove_OnMaintainWindowStatusChanged(IFibGunControlEvents_OnMaintainWindowStatusChangedEventHandler h);
        void add_OnErrorChanged(IFibGunControlEvents_OnErrorChangedEventHandler h);
        void remove_OnErrorChanged(IFibGunControlEvents_OnErrorChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the gun control state.
    /// </summary>
    [ComEventInterface(typeof(IFibGunControlStateControlEvents), typeof(IFibGunControlStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IFibGunControlStateControlEvents_Event
    {
        void add_OnValueChanged(IFibGunControlStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IFibGunControlStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IFibGunControlStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IFibGunControlStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IFibGunControlStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IFibGunControlStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IFibGunControlStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IFibGunControlStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IFibGunControlStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IFibGunControlStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IFibGunControlStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IFibGunControlStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(IFibGunControlStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IFibGunControlStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Four pairs: OnVSenseChanged, OnISenseChanged, OnEnabledChanged and OnPointChanged, each with
    /// its own delegate.
    /// </summary>
    [ComEventInterface(typeof(IFibHVModuleEvents), typeof(IFibHVModuleEvents_EventProvider)), ComVisible(false)]
    public interface IFibHVModuleEvents_Event
    {
        void add_OnVSenseChanged(IFibHVModuleEvents_OnVSenseChangedEventHandler h);
        void remove_OnVSenseChanged(IFibHVModuleEvents_OnVSenseChangedEventHandler h);
        void add_OnISenseChanged(IFibHVModuleEvents_OnISenseChangedEventHandler h);
        void remove_OnISenseChanged(IFibHVModuleEvents_OnISenseChangedEventHandler h);
        void add_OnEnabledChanged(IFibHVModuleEvents_OnEnabledChangedEventHandler h);
        void remove_OnEnabledChanged(IFibHVModuleEvents_OnEnabledChangedEventHandler h);
        void add_OnPointChanged(IFibHVModuleEvents_OnPointChangedEventHandler h);
        void remove_OnPointChanged(IFibHVModuleEvents_OnPointChangedEventHandler h);
    }

    /// <summary>
    /// One pair, delegate written in full, for the disruption alert.
    /// </summary>
    [ComEventInterface(typeof(IFibSourceDisruptionEvents), typeof(IFibSourceDisruptionEvents_EventProvider)), ComVisible(false)]
    public interface IFibSourceDisruptionEvents_Event
    {
        void add_OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler h);
        void remove_OnFibSourceDisruptionAlert(Rendario.XT.Instrument.gen.IFibSourceDisruptionEvents_OnFibSourceDisruptionAlertEventHandler h);
    }

    /// <summary>
    /// One pair named HeatAlert, with no On prefix.
    /// </summary>
    [ComEventInterface(typeof(IFibSourceHeatEvents), typeof(IFibSourceHeatEvents_EventProvider)), ComVisible(false)]
    public interface IFibSourceHeatEvents_Event
    {
        void add_HeatAlert(IFibSourceHeatEvents_HeatAlertEventHandler h);
        void remove_HeatAlert(IFibSourceHeatEvents_HeatAlertEventHandler h);
    }

    /// <summary>
    /// Five pairs. OnFilterRestarted reports an occurrence rather than a Changed value, and
    /// OnNumberOfFramesChanged is separate from the general settings event.
    /// </summary>
    [ComEventInterface(typeof(IFilterEvents), typeof(IFilterEvents_EventProvider)), ComVisible(false)]
    public interface IFilterEvents_Event
    {
        void add_OnFilterTypeChanged(IFilterEvents_OnFilterTypeChangedEventHandler h);
        void remove_OnFilterTypeChanged(IFilterEvents_OnFilterTypeChangedEventHandler h);
        void add_OnFilterSettingsChanged(IFilterEvents_OnFilterSettingsChangedEventHandler h);
        void remove_OnFilterSettingsChanged(IFilterEvents_OnFilterSettingsChangedEventHandler h);
        void add_OnNumberOfFramesChanged(IFilterEvents_OnNumberOfFramesChangedEventHandler h);
        void remove_OnNumberOfFramesChanged(IFilterEvents_OnNumberOfFramesChangedEventHandler h);
        void add_OnControllableChanged(IFilterEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IFilterEvents_OnControllableChangedEventHandler h);
        void add_OnFilterRestarted(IFilterEvents_OnFilterRestartedEventHandler h);
        void remove_OnFilterRestarted(IFilterEvents_OnFilterRestartedEventHandler h);
    }

    /// <summary>
    /// One pair for the homing state, delegate named in full.
    /// </summary>
    [ComEventInterface(typeof(IFluorescenceMicroscopeEvents), typeof(IFluorescenceMicroscopeEvents_EventProvider)), ComVisible(false)]
    public interface IFluorescenceMicroscopeEvents_Event
    {
        void add_OnHomingStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_OnHomingStateChangedEventHandler h);
        void remove_OnHomingStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeEvents_OnHomingStateChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs with full delegate names. Physical and logical position limits are reported
    /// separately.
    /// </summary>
    [ComEventInterface(typeof(IFluorescenceMicroscopeNavigationEvents), typeof(IFluorescenceMicroscopeNavigationEvents_EventProvider)), ComVisible(false)]
    public interface IFluorescenceMicroscopeNavigationEvents_Event
    {
        void add_OnStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnStateChangedEventHandler h);
        void add_OnPositionLimitsPhysicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsPhysicalChangedEventHandler h);
        void remove_OnPositionLimitsPhysicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsPhysicalChangedEventHandler h);
        void add_OnPositionLimitsLogicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsLogicalChangedEventHandler h);
        void remove_OnPositionLimitsLogicalChanged(Rendario.XT.Instrument.gen.IFluorescenceMicroscopeNavigationEvents_OnPositionLimitsLogicalChangedEventHandler h);
    }

    /// <summary>
    /// One pair for resolution; the same event name appears on the external-mode, line-mode and
    /// reduced-area settings interfaces, each with its own delegate type.
    /// </summary>
    [ComEventInterface(typeof(IFullFrameSettingsEvents), typeof(IFullFrameSettingsEvents_EventProvider)), ComVisible(false)]
    public interface IFullFrameSettingsEvents_Event
    {
        void add_OnResolutionChanged(IFullFrameSettingsEvents_OnResolutionChangedEventHandler h);
        void remove_OnResolutionChanged(IFullFrameSettingsEvents_OnResolutionChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set as C# events, with ComEventInterface, so += is the subscription form for
    /// the heater.
    /// </summary>
    [ComEventInterface(typeof(IGISHeaterStateControlEvents), typeof(IGISHeaterStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IGISHeaterStateControlEvents_Event
    {
        event IGISHeaterStateControlEvents_OnValueChangedEventHandler OnValueChanged;
        event IGISHeaterStateControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IGISHeaterStateControlEvents_OnFinishedEventHandler OnFinished;
        event IGISHeaterStateControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IGISHeaterStateControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IGISHeaterStateControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event IGISHeaterStateControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event IGISHeaterStateControlEvents_OnErrorEventHandler OnError;
        event IGISHeaterStateControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set, method style. The heater above uses C# events while this needle control
    /// uses add_ and remove_ methods, so code handling both cannot subscribe to them in one uniform
    /// way.
    /// </summary>
    [ComEventInterface(typeof(IGISNeedleStateControlEvents), typeof(IGISNeedleStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IGISNeedleStateControlEvents_Event
    {
        void add_OnValueChanged(IGISNeedleStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IGISNeedleStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IGISNeedleStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IGISNeedleStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IGISNeedleStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IGISNeedleStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IGISNeedleStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IGISNeedleStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IGISNeedleStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IGISNeedleStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IGISNeedleStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IGISNeedleStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IGISNeedleStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IGISNeedleStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IGISNeedleStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(IGISNeedleStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IGISNeedleStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IGISNeedleStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Six C# events. Needle state and heater state are reported here as well as by the dedicated
    /// state-control interfaces above, alongside heater progress, valve, port state and lifetime.
    /// </summary>
    [ComEventInterface(typeof(IGISPortEvents), typeof(IGISPortEvents_EventProvider)), ComVisible(false)]
    public interface IGISPortEvents_Event
    {
        event IGISPortEvents_OnNeedleStateChangedEventHandler OnNeedleStateChanged;
        event IGISPortEvents_OnHeaterStateChangedEventHandler OnHeaterStateChanged;
        event IGISPortEvents_OnHeaterProgressChangedEventHandler OnHeaterProgressChanged;
        event IGISPortEvents_OnValveStateChangedEventHandler OnValveStateChanged;
        event IGISPortEvents_OnPortStateChangedEventHandler OnPortStateChanged;
        event IGISPortEvents_OnLifeTimeChangedEventHandler OnLifeTimeChanged;
    }

    /// <summary>
    /// One pair with a fully qualified delegate. Its delegate takes no arguments, so it carries
    /// nothing about which grids changed.
    /// </summary>
    [ComEventInterface(typeof(IGridHolderProviderEvents), typeof(IGridHolderProviderEvents_EventProvider)), ComVisible(false)]
    public interface IGridHolderProviderEvents_Event
    {
        void add_AvailableGridsChanged(Rendario.XT.Instrument.gen.IGridHolderProviderEvents_AvailableGridsChangedEventHandler h);
        void remove_AvailableGridsChanged(Rendario.XT.Instrument.gen.IGridHolderProviderEvents_AvailableGridsChangedEventHandler h);
    }

    /// <summary>
    /// Empty; nothing can be subscribed through it.
    /// </summary>
    [ComEventInterface(typeof(IGridPositionConvertorEvents), typeof(IGridPositionConvertorEvents_EventProvider)), ComVisible(false)]
    public interface IGridPositionConvertorEvents_Event
    {
    }

    /// <summary>
    /// One pair; its delegate takes a single int named value. IHolderConfig, the interface with
    /// get_CanFlipSamples and get_CanHoldWafer, shares the name stem.
    /// </summary>
    [ComEventInterface(typeof(IHolderConfigEvents), typeof(IHolderConfigEvents_EventProvider)), ComVisible(false)]
    public interface IHolderConfigEvents_Event
    {
        void add_OnValueChanged(IHolderConfigEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IHolderConfigEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// Four C# events with full delegate names: two auto-contrast flags and two
    /// background-correction events. The latter match
    /// IIRCameraDetector.CalculateBackgroundCorrection by name.
    /// </summary>
    [ComEventInterface(typeof(IIRDetectorEvents), typeof(IIRDetectorEvents_EventProvider)), ComVisible(false)]
    public interface IIRDetectorEvents_Event
    {
        event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastEnableChangedEventHandler OnIRDetectorAutoContrastEnableChanged;
        event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnIRDetectorAutoContrastContinuousChangedEventHandler OnIRDetectorAutoContrastContinuousChanged;
        event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionStateChangedEventHandler OnBackgroundCorrectionStateChanged;
        event Rendario.XT.Instrument.gen.IIRDetectorEvents_OnBackgroundCorrectionChangedEventHandler OnBackgroundCorrectionChanged;
    }

    /// <summary>
    /// Seven pairs, covering state, attached detector, detector application, attached image,
    /// controllable, startable and drift correction.
    /// </summary>
    [ComEventInterface(typeof(IImageDataSourceEvents), typeof(IImageDataSourceEvents_EventProvider)), ComVisible(false)]
    public interface IImageDataSourceEvents_Event
    {
        void add_OnStateChanged(IImageDataSourceEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IImageDataSourceEvents_OnStateChangedEventHandler h);
        void add_OnAttachedDetectorChanged(IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler h);
        void remove_OnAttachedDetectorChanged(IImageDataSourceEvents_OnAttachedDetectorChangedEventHandler h);
        void add_OnDetectorApplicationChanged(IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler h);
        void remove_OnDetectorApplicationChanged(IImageDataSourceEvents_OnDetectorApplicationChangedEventHandler h);
        void add_OnAttachedImageChanged(IImageDataSourceEvents_OnAttachedImageChangedEventHandler h);
        void remove_OnAttachedImageChanged(IImageDataSourceEvents_OnAttachedImageChangedEventHandler h);
        void add_OnControllableChanged(IImageDataSourceEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IImageDataSourceEvents_OnControllableChangedEventHandler h);
        void add_OnStartableChanged(IImageDataSourceEvents_OnStartableChangedEventHandler h);
        void remove_OnStartableChanged(IImageDataSourceEvents_OnStartableChangedEventHandler h);
        void add_OnDriftCorrectedChanged(IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler h);
        void remove_OnDriftCorrectedChanged(IImageDataSourceEvents_OnDriftCorrectedChangedEventHandler h);
    }

    /// <summary>
    /// One pair. The event is itself named OnImageRequestSynchronousEvent, so its delegate name
    /// ends in EventEventHandler.
    /// </summary>
    [ComEventInterface(typeof(IImageSimulator3Events), typeof(IImageSimulator3Events_EventProvider)), ComVisible(false)]
    public interface IImageSimulator3Events_Event
    {
        void add_OnImageRequestSynchronousEvent(IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler h);
        void remove_OnImageRequestSynchronousEvent(IImageSimulator3Events_OnImageRequestSynchronousEventEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnValueChanged.
    /// </summary>
    [ComEventInterface(typeof(ILeakCurrentPredictorEvents), typeof(ILeakCurrentPredictorEvents_EventProvider)), ComVisible(false)]
    public interface ILeakCurrentPredictorEvents_Event
    {
        event ILeakCurrentPredictorEvents_OnValueChangedEventHandler OnValueChanged;
    }

    /// <summary>
    /// The nine-member set, method style, for leveling.
    /// </summary>
    [ComEventInterface(typeof(ILevelingStateControlEvents), typeof(ILevelingStateControlEvents_EventProvider)), ComVisible(false)]
    public interface ILevelingStateControlEvents_Event
    {
        void add_OnValueChanged(ILevelingStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(ILevelingStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(ILevelingStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(ILevelingStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(ILevelingStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(ILevelingStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(ILevelingStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(ILevelingStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(ILevelingStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(ILevelingStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(ILevelingStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(ILevelingStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(ILevelingStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(ILevelingStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(ILevelingStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(ILevelingStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(ILevelingStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs with full delegate names, resolution and position, the same two names as
    /// IReducedAreaSettingsEvents_Event.
    /// </summary>
    [ComEventInterface(typeof(ILineModeSettingsEvents), typeof(ILineModeSettingsEvents_EventProvider)), ComVisible(false)]
    public interface ILineModeSettingsEvents_Event
    {
        void add_OnResolutionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler h);
        void remove_OnResolutionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnResolutionChangedEventHandler h);
        void add_OnPositionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler h);
        void remove_OnPositionChanged(Rendario.XT.Instrument.gen.ILineModeSettingsEvents_OnPositionChangedEventHandler h);
    }

    /// <summary>
    /// Three C# events: state, running action, and OnNavCamReady, which names a readiness moment
    /// rather than a change.
    /// </summary>
    [ComEventInterface(typeof(ILoadLockEvents), typeof(ILoadLockEvents_EventProvider)), ComVisible(false)]
    public interface ILoadLockEvents_Event
    {
        event ILoadLockEvents_OnStateChangedEventHandler OnStateChanged;
        event ILoadLockEvents_OnRunningActionChangedEventHandler OnRunningActionChanged;
        event ILoadLockEvents_OnNavCamReadyEventHandler OnNavCamReady;
    }

    /// <summary>
    /// One pair, OnClientChanged.
    /// </summary>
    [ComEventInterface(typeof(ILoadlockAccessEvents), typeof(ILoadlockAccessEvents_EventProvider)), ComVisible(false)]
    public interface ILoadlockAccessEvents_Event
    {
        void add_OnClientChanged(ILoadlockAccessEvents_OnClientChangedEventHandler h);
        void remove_OnClientChanged(ILoadlockAccessEvents_OnClientChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnStateChanged. The name-matched default interface
    /// ILoadlockExchangeDevice declares no members at all.
    /// </summary>
    [ComEventInterface(typeof(ILoadlockExchangeDeviceEvents), typeof(ILoadlockExchangeDeviceEvents_EventProvider)), ComVisible(false)]
    public interface ILoadlockExchangeDeviceEvents_Event
    {
        event ILoadlockExchangeDeviceEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// Three pairs: position, processing state and functionality state, each with its own delegate.
    /// </summary>
    [ComEventInterface(typeof(IManipulatorEvents), typeof(IManipulatorEvents_EventProvider)), ComVisible(false)]
    public interface IManipulatorEvents_Event
    {
        void add_OnPositionChanged(IManipulatorEvents_OnPositionChangedEventHandler h);
        void remove_OnPositionChanged(IManipulatorEvents_OnPositionChangedEventHandler h);
        void add_OnProcessingStateChanged(IManipulatorEvents_OnProcessingStateChangedEventHandler h);
        void remove_OnProcessingStateChanged(IManipulatorEvents_OnProcessingStateChangedEventHandler h);
        void add_OnFunctionalityStateChanged(IManipulatorEvents_OnFunctionalityStateChangedEventHandler h);
        void remove_OnFunctionalityStateChanged(IManipulatorEvents_OnFunctionalityStateChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs. Vent and pump states are reported apart from the overall state, so each needs
    /// its own subscription.
    /// </summary>
    [ComEventInterface(typeof(IManualExchangeDeviceEvents), typeof(IManualExchangeDeviceEvents_EventProvider)), ComVisible(false)]
    public interface IManualExchangeDeviceEvents_Event
    {
        void add_OnStateChanged(IManualExchangeDeviceEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IManualExchangeDeviceEvents_OnStateChangedEventHandler h);
        void add_OnVentStateChanged(IManualExchangeDeviceEvents_OnVentStateChangedEventHandler h);
        void remove_OnVentStateChanged(IManualExchangeDeviceEvents_OnVentStateChangedEventHandler h);
        void add_OnPumpStateChanged(IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler h);
        void remove_OnPumpStateChanged(IManualExchangeDeviceEvents_OnPumpStateChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(IManualLoaderEvents), typeof(IManualLoaderEvents_EventProvider)), ComVisible(false)]
    public interface IManualLoaderEvents_Event
    {
        event IManualLoaderEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// One pair, OnMementoChanged.
    /// </summary>
    [ComEventInterface(typeof(IMementoEvents), typeof(IMementoEvents_EventProvider)), ComVisible(false)]
    public interface IMementoEvents_Event
    {
        void add_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler h);
        void remove_OnMementoChanged(IMementoEvents_OnMementoChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs. An entry being added, an entry being retracted and the list being emptied are
    /// three separate events.
    /// </summary>
    [ComEventInterface(typeof(IMessageListEvents), typeof(IMessageListEvents_EventProvider)), ComVisible(false)]
    public interface IMessageListEvents_Event
    {
        void add_OnMessageListEntryAdded(IMessageListEvents_OnMessageListEntryAddedEventHandler h);
        void remove_OnMessageListEntryAdded(IMessageListEvents_OnMessageListEntryAddedEventHandler h);
        void add_OnMessageListEntryRetracted(IMessageListEvents_OnMessageListEntryRetractedEventHandler h);
        void remove_OnMessageListEntryRetracted(IMessageListEvents_OnMessageListEntryRetractedEventHandler h);
        void add_OnMessageListEmptied(IMessageListEvents_OnMessageListEmptiedEventHandler h);
        void remove_OnMessageListEmptied(IMessageListEvents_OnMessageListEmptiedEventHandler h);
    }

    /// <summary>
    /// Eight C# events. The actual and target temperatures, the duty cycle and its limit, and the
    /// maximum temperature from limit are each reported separately.
    /// </summary>
    [ComEventInterface(typeof(IMultiGisGasEvents), typeof(IMultiGisGasEvents_EventProvider)), ComVisible(false)]
    public interface IMultiGisGasEvents_Event
    {
        event IMultiGisGasEvents_OnStateChangedEventHandler OnStateChanged;
        event IMultiGisGasEvents_OnActualTemperatureChangedEventHandler OnActualTemperatureChanged;
        event IMultiGisGasEvents_OnTargetTemperatureChangedEventHandler OnTargetTemperatureChanged;
        event IMultiGisGasEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IMultiGisGasEvents_OnDutyCycleChangedEventHandler OnDutyCycleChanged;
        event IMultiGisGasEvents_OnMaxTemperatureFromLimitChangedEventHandler OnMaxTemperatureFromLimitChanged;
        event IMultiGisGasEvents_OnPurgeAllowedChangedEventHandler OnPurgeAllowedChanged;
        event IMultiGisGasEvents_OnDutyCycleLimitChangedEventHandler OnDutyCycleLimitChanged;
    }

    /// <summary>
    /// Four C# events. The gas application delegate passes the new application as one string named
    /// Application.
    /// </summary>
    [ComEventInterface(typeof(IMultiGisGasesEvents), typeof(IMultiGisGasesEvents_EventProvider)), ComVisible(false)]
    public interface IMultiGisGasesEvents_Event
    {
        event IMultiGisGasesEvents_OnStateChangedEventHandler OnStateChanged;
        event IMultiGisGasesEvents_OnGasApplicationChangedEventHandler OnGasApplicationChanged;
        event IMultiGisGasesEvents_OnInjectAllowedChangedEventHandler OnInjectAllowedChanged;
        event IMultiGisGasesEvents_OnPurgeAllowedChangedEventHandler OnPurgeAllowedChanged;
    }

    /// <summary>
    /// Three pairs with full delegate names. The current nozzle position and the set of positions
    /// are separate events.
    /// </summary>
    [ComEventInterface(typeof(IMultiGisNozzleEvents), typeof(IMultiGisNozzleEvents_EventProvider)), ComVisible(false)]
    public interface IMultiGisNozzleEvents_Event
    {
        void add_OnNozzleStateChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler h);
        void remove_OnNozzleStateChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleStateChangedEventHandler h);
        void add_OnNozzleCurrentPositionChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler h);
        void remove_OnNozzleCurrentPositionChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzleCurrentPositionChangedEventHandler h);
        void add_OnNozzlePositionsChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler h);
        void remove_OnNozzlePositionsChanged(Rendario.XT.Instrument.gen.IMultiGisNozzleEvents_OnNozzlePositionsChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event for changes to the gases settings.
    /// </summary>
    [ComEventInterface(typeof(IMultiGisUnitEvents), typeof(IMultiGisUnitEvents_EventProvider)), ComVisible(false)]
    public interface IMultiGisUnitEvents_Event
    {
        event IMultiGisUnitEvents_OnGasesSettingsChangedEventHandler OnGasesSettingsChanged;
    }

    /// <summary>
    /// Three C# events: the actual named position, the allowed named positions and the state.
    /// </summary>
    [ComEventInterface(typeof(IMultiPositionRetractableDeviceEvents), typeof(IMultiPositionRetractableDeviceEvents_EventProvider)), ComVisible(false)]
    public interface IMultiPositionRetractableDeviceEvents_Event
    {
        event IMultiPositionRetractableDeviceEvents_OnActualNamedPositionChangedEventHandler OnActualNamedPositionChanged;
        event IMultiPositionRetractableDeviceEvents_OnAllowedNamedPositionsChangedEventHandler OnAllowedNamedPositionsChanged;
        event IMultiPositionRetractableDeviceEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// Two C# events, state and controllable, with full delegate names.
    /// </summary>
    [ComEventInterface(typeof(INanochemixGasEvents), typeof(INanochemixGasEvents_EventProvider)), ComVisible(false)]
    public interface INanochemixGasEvents_Event
    {
        event Rendario.XT.Instrument.gen.INanochemixGasEvents_OnStateChangedEventHandler OnStateChanged;
        event Rendario.XT.Instrument.gen.INanochemixGasEvents_OnControllableChangedEventHandler OnControllableChanged;
    }

    /// <summary>
    /// Four pairs with full delegate names: state, position, PID regulation state and pump
    /// pressure.
    /// </summary>
    [ComEventInterface(typeof(INanochemixStatusEvents), typeof(INanochemixStatusEvents_EventProvider)), ComVisible(false)]
    public interface INanochemixStatusEvents_Event
    {
        void add_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnStateChangedEventHandler h);
        void add_OnPositionChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPositionChangedEventHandler h);
        void remove_OnPositionChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPositionChangedEventHandler h);
        void add_OnPIDRegulationStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler h);
        void remove_OnPIDRegulationStateChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPIDRegulationStateChangedEventHandler h);
        void add_OnPumpPressureChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPumpPressureChangedEventHandler h);
        void remove_OnPumpPressureChanged(Rendario.XT.Instrument.gen.INanochemixStatusEvents_OnPumpPressureChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs with full delegate names, for the current position and the jogging state.
    /// </summary>
    [ComEventInterface(typeof(INavigationEvents), typeof(INavigationEvents_EventProvider)), ComVisible(false)]
    public interface INavigationEvents_Event
    {
        void add_CurrentPositionChanged(Rendario.XT.Instrument.gen.INavigationEvents_CurrentPositionChangedEventHandler h);
        void remove_CurrentPositionChanged(Rendario.XT.Instrument.gen.INavigationEvents_CurrentPositionChangedEventHandler h);
        void add_JoggingStateChanged(Rendario.XT.Instrument.gen.INavigationEvents_JoggingStateChangedEventHandler h);
        void remove_JoggingStateChanged(Rendario.XT.Instrument.gen.INavigationEvents_JoggingStateChangedEventHandler h);
    }

    /// <summary>
    /// One pair for changes to the available restrictions.
    /// </summary>
    [ComEventInterface(typeof(INavigationRestrictionsEvents), typeof(INavigationRestrictionsEvents_EventProvider)), ComVisible(false)]
    public interface INavigationRestrictionsEvents_Event
    {
        void add_AvailableRestrictionsChanged(INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler h);
        void remove_AvailableRestrictionsChanged(INavigationRestrictionsEvents_AvailableRestrictionsChangedEventHandler h);
    }

    /// <summary>
    /// Two C# events, working position and button state.
    /// </summary>
    [ComEventInterface(typeof(INocEvents), typeof(INocEvents_EventProvider)), ComVisible(false)]
    public interface INocEvents_Event
    {
        event INocEvents_OnNocWorkingPositionChangedEventHandler OnNocWorkingPositionChanged;
        event INocEvents_OnNocButtonStateChangedEventHandler OnNocButtonStateChanged;
    }

    /// <summary>
    /// One pair, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(IOmniProbeEvents), typeof(IOmniProbeEvents_EventProvider)), ComVisible(false)]
    public interface IOmniProbeEvents_Event
    {
        void add_OnStateChanged(IOmniProbeEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IOmniProbeEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnValueChanged; the method style of the Parameter family.
    /// </summary>
    [ComEventInterface(typeof(IParameterAreaCalculationEvents), typeof(IParameterAreaCalculationEvents_EventProvider)), ComVisible(false)]
    public interface IParameterAreaCalculationEvents_Event
    {
        void add_OnValueChanged(IParameterAreaCalculationEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterAreaCalculationEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// One pair for the mask value. Note the 2 in the name; no unnumbered axes-mask events
    /// interface appears here.
    /// </summary>
    [ComEventInterface(typeof(IParameterAxesMask2Events), typeof(IParameterAxesMask2Events_EventProvider)), ComVisible(false)]
    public interface IParameterAxesMask2Events_Event
    {
        void add_OnValueChanged(IParameterAxesMask2Events_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterAxesMask2Events_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnValueChanged, subscribed with +=.
    /// </summary>
    [ComEventInterface(typeof(IParameterCircularScanDirectionEvents), typeof(IParameterCircularScanDirectionEvents_EventProvider)), ComVisible(false)]
    public interface IParameterCircularScanDirectionEvents_Event
    {
        event IParameterCircularScanDirectionEvents_OnValueChangedEventHandler OnValueChanged;
    }

    /// <summary>
    /// One pair, OnValueChanged, method style, although its neighbour for the circular scan
    /// direction uses a C# event.
    /// </summary>
    [ComEventInterface(typeof(IParameterCircularScanTypeEvents), typeof(IParameterCircularScanTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterCircularScanTypeEvents_Event
    {
        void add_OnValueChanged(IParameterCircularScanTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterCircularScanTypeEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnValueChanged, method style.
    /// </summary>
    [ComEventInterface(typeof(IParameterDBBeamTypeEvents), typeof(IParameterDBBeamTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterDBBeamTypeEvents_Event
    {
        void add_OnValueChanged(IParameterDBBeamTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterDBBeamTypeEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnValueChanged, like the other two endpoint parameter interfaces below.
    /// </summary>
    [ComEventInterface(typeof(IParameterEndpointAlgorithmTypeEvents), typeof(IParameterEndpointAlgorithmTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterEndpointAlgorithmTypeEvents_Event
    {
        event IParameterEndpointAlgorithmTypeEvents_OnValueChangedEventHandler OnValueChanged;
    }

    /// <summary>
    /// A single C# event, OnValueChanged.
    /// </summary>
    [ComEventInterface(typeof(IParameterEndpointSignalTypeEvents), typeof(IParameterEndpointSignalTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterEndpointSignalTypeEvents_Event
    {
        event IParameterEndpointSignalTypeEvents_OnValueChangedEventHandler OnValueChanged;
    }

    /// <summary>
    /// A single C# event with a fully qualified delegate name.
    /// </summary>
    [ComEventInterface(typeof(IParameterEndpointTypeEvents), typeof(IParameterEndpointTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterEndpointTypeEvents_Event
    {
        event Rendario.XT.Instrument.gen.IParameterEndpointTypeEvents_OnValueChangedEventHandler OnValueChanged;
    }

    /// <summary>
    /// One pair, OnValueChanged, method style.
    /// </summary>
    [ComEventInterface(typeof(IParameterFillStyleEvents), typeof(IParameterFillStyleEvents_EventProvider)), ComVisible(false)]
    public interface IParameterFillStyleEvents_Event
    {
        void add_OnValueChanged(IParameterFillStyleEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterFillStyleEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnValueChanged, method style.
    /// </summary>
    [ComEventInterface(typeof(IParameterMillModeEvents), typeof(IParameterMillModeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterMillModeEvents_Event
    {
        void add_OnValueChanged(IParameterMillModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterMillModeEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnValueChanged, method style.
    /// </summary>
    [ComEventInterface(typeof(IParameterPolygonScanTypeEvents), typeof(IParameterPolygonScanTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterPolygonScanTypeEvents_Event
    {
        void add_OnValueChanged(IParameterPolygonScanTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterPolygonScanTypeEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, value and accessibility. This is the only Parameter events interface here with an
    /// accessibility event.
    /// </summary>
    [ComEventInterface(typeof(IParameterPositionEvents), typeof(IParameterPositionEvents_EventProvider)), ComVisible(false)]
    public interface IParameterPositionEvents_Event
    {
        void add_OnValueChanged(IParameterPositionEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterPositionEvents_OnValueChangedEventHandler h);
        void add_OnAccessibleChanged(IParameterPositionEvents_OnAccessibleChangedEventHandler h);
        void remove_OnAccessibleChanged(IParameterPositionEvents_OnAccessibleChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event with only ComVisible(false) and no ComEventInterface, like the few other
    /// interfaces declared that way.
    /// </summary>
    [ComVisible(false)]
    public interface IParameterRCSScanMethodEvents_Event
    {
        event IParameterRCSScanMethodEvents_OnValueChangedEventHandler OnValueChanged;
    }

    /// <summary>
    /// One pair, OnValueChanged, method style.
    /// </summary>
    [ComEventInterface(typeof(IParameterRectangularScanDirectionEvents), typeof(IParameterRectangularScanDirectionEvents_EventProvider)), ComVisible(false)]
    public interface IParameterRectangularScanDirectionEvents_Event
    {
        void add_OnValueChanged(IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterRectangularScanDirectionEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// One pair with fully qualified delegate names.
    /// </summary>
    [ComEventInterface(typeof(IParameterRectangularScanTypeEvents), typeof(IParameterRectangularScanTypeEvents_EventProvider)), ComVisible(false)]
    public interface IParameterRectangularScanTypeEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.IParameterRectangularScanTypeEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnValueChanged, method style.
    /// </summary>
    [ComEventInterface(typeof(IParameterScanDirectionEvents), typeof(IParameterScanDirectionEvents_EventProvider)), ComVisible(false)]
    public interface IParameterScanDirectionEvents_Event
    {
        void add_OnValueChanged(IParameterScanDirectionEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterScanDirectionEvents_OnValueChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, with error listed before state, the same pair of events every pattern shape
    /// interface here reports.
    /// </summary>
    [ComEventInterface(typeof(IPatternBitmapEvents), typeof(IPatternBitmapEvents_EventProvider)), ComVisible(false)]
    public interface IPatternBitmapEvents_Event
    {
        void add_OnError(IPatternBitmapEvents_OnErrorEventHandler h);
        void remove_OnError(IPatternBitmapEvents_OnErrorEventHandler h);
        void add_OnStateChanged(IPatternBitmapEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IPatternBitmapEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// Two C# events with full delegate names. The error delegate passes an int errorCode and the
    /// state delegate an enPatternState.
    /// </summary>
    [ComEventInterface(typeof(IPatternCircleEvents), typeof(IPatternCircleEvents_EventProvider)), ComVisible(false)]
    public interface IPatternCircleEvents_Event
    {
        event Rendario.XT.Instrument.gen.IPatternCircleEvents_OnErrorEventHandler OnError;
        event Rendario.XT.Instrument.gen.IPatternCircleEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// Two pairs. Their delegates take an int and an enPatternState, both parameters simply named
    /// a.
    /// </summary>
    [ComEventInterface(typeof(IPatternCleaningCrossSectionEvents), typeof(IPatternCleaningCrossSectionEvents_EventProvider)), ComVisible(false)]
    public interface IPatternCleaningCrossSectionEvents_Event
    {
        void add_OnError(IPatternCleaningCrossSectionEvents_OnErrorEventHandler h);
        void remove_OnError(IPatternCleaningCrossSectionEvents_OnErrorEventHandler h);
        void add_OnStateChanged(IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IPatternCleaningCrossSectionEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// Thirteen C# events. The Int32 events are the active pattern, overall progress and pattern
    /// progress. The Double events are remaining and elapsed time, the inter-line and intra-line
    /// progress, float pattern progress and passes done. The forced next and previous line events
    /// carry no arguments. State uses enPatterningState, and endpoint detection carries four
    /// arguments.
    /// </summary>
    [ComEventInterface(typeof(IPatternEngineEvents), typeof(IPatternEngineEvents_EventProvider)), ComVisible(false)]
    public interface IPatternEngineEvents_Event
    {
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnStateChangedEventHandler OnStateChanged;
        /// <summary>
        /// OnProgressChanged passes an Int32 for the whole run, while OnPatternProgressChanged
        /// covers the pattern being written. Both are separate from the Double progress events
        /// below.
        /// </summary>
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnProgressChangedEventHandler OnProgressChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnActivePatternChangedEventHandler OnActivePatternChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressChangedEventHandler OnPatternProgressChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnRemainingTimeChangedEventHandler OnRemainingTimeChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionInterLineProgressChangedEventHandler OnCleaningCrossSectionInterLineProgressChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionIntraLineProgressChangedEventHandler OnCleaningCrossSectionIntraLineProgressChanged;
        /// <summary>
        /// Forced moves to the next or previous line carry no arguments. They match by name
        /// IPatternEngine's CleaningCrossSectionMoveToNextLine and
        /// CleaningCrossSectionMoveToPreviousLine.
        /// </summary>
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToNextLineEventHandler OnCleaningCrossSectionForcedToNextLine;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnElapsedTimeChangedEventHandler OnElapsedTimeChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnCleaningCrossSectionForcedToPreviousLineEventHandler OnCleaningCrossSectionForcedToPreviousLine;
        /// <summary>
        /// This event delivers pattern progress as a Double, while OnPatternProgressChanged above
        /// delivers it as an Int32. A handler that wants fractional progress subscribes here.
        /// </summary>
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternProgressFloatChangedEventHandler OnPatternProgressFloatChanged;
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnPatternPassesDoneChangedEventHandler OnPatternPassesDoneChanged;
        /// <summary>
        /// The handler gets a bool, the detection signal type, the endpoint type and an Int32, in
        /// that order.
        /// </summary>
        event Rendario.XT.Instrument.gen.IPatternEngineEvents_OnEndpointDetectedEventHandler OnEndpointDetected;
    }

    /// <summary>
    /// One pair. Its delegate takes enPatterningState, the same enum as the engine's own state
    /// event.
    /// </summary>
    [ComEventInterface(typeof(IPatternEnginesEvents), typeof(IPatternEnginesEvents_EventProvider)), ComVisible(false)]
    public interface IPatternEnginesEvents_Event
    {
        void add_OnStateChanged(IPatternEnginesEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IPatternEnginesEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// Its single event uses IPatternShapeEvents_OnErrorEventHandler_2, not the
    /// IPatternShapeEvents_OnErrorEventHandler used by IPatternShapeEvents_Event.OnError. The _2
    /// suffix makes them two types, so a handler instance built for one cannot be passed to the
    /// other.
    /// </summary>
    [ComEventInterface(typeof(IPatternGroupEvents), typeof(IPatternGroupEvents_EventProvider)), ComVisible(false)]
    public interface IPatternGroupEvents_Event
    {
        void add_OnError(IPatternShapeEvents_OnErrorEventHandler_2 h);
        void remove_OnError(IPatternShapeEvents_OnErrorEventHandler_2 h);
    }

    /// <summary>
    /// Two C# events. The delegates mark both parameters [In]: the error code as lErrorCode and the
    /// state as enPatternState.
    /// </summary>
    [ComEventInterface(typeof(IPatternLineEvents), typeof(IPatternLineEvents_EventProvider)), ComVisible(false)]
    public interface IPatternLineEvents_Event
    {
        event IPatternLineEvents_OnErrorEventHandler OnError;
        event IPatternLineEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// Two pairs, one for a pattern added to the list and one for a pattern removed. They match
    /// IPatternList's Add and Remove.
    /// </summary>
    [ComEventInterface(typeof(IPatternListEvents), typeof(IPatternListEvents_EventProvider)), ComVisible(false)]
    public interface IPatternListEvents_Event
    {
        void add_OnPatternAdded(IPatternListEvents_OnPatternAddedEventHandler h);
        void remove_OnPatternAdded(IPatternListEvents_OnPatternAddedEventHandler h);
        void add_OnPatternRemoved(IPatternListEvents_OnPatternRemovedEventHandler h);
        void remove_OnPatternRemoved(IPatternListEvents_OnPatternRemovedEventHandler h);
    }

    /// <summary>
    /// Four pairs. X and Y position changes are separate events, so tracking a point's position
    /// needs both, alongside the added and removed pairs.
    /// </summary>
    [ComEventInterface(typeof(IPatternPointsEvents), typeof(IPatternPointsEvents_EventProvider)), ComVisible(false)]
    public interface IPatternPointsEvents_Event
    {
        void add_OnAdded(IPatternPointsEvents_OnAddedEventHandler h);
        void remove_OnAdded(IPatternPointsEvents_OnAddedEventHandler h);
        void add_OnRemoved(IPatternPointsEvents_OnRemovedEventHandler h);
        void remove_OnRemoved(IPatternPointsEvents_OnRemovedEventHandler h);
        void add_OnPositionXChanged(IPatternPointsEvents_OnPositionXChangedEventHandler h);
        void remove_OnPositionXChanged(IPatternPointsEvents_OnPositionXChangedEventHandler h);
        void add_OnPositionYChanged(IPatternPointsEvents_OnPositionYChangedEventHandler h);
        void remove_OnPositionYChanged(IPatternPointsEvents_OnPositionYChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, error then state, for poly-lines.
    /// </summary>
    [ComEventInterface(typeof(IPatternPolyLineEvents), typeof(IPatternPolyLineEvents_EventProvider)), ComVisible(false)]
    public interface IPatternPolyLineEvents_Event
    {
        void add_OnError(IPatternPolyLineEvents_OnErrorEventHandler h);
        void remove_OnError(IPatternPolyLineEvents_OnErrorEventHandler h);
        void add_OnStateChanged(IPatternPolyLineEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IPatternPolyLineEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, error then state, for polygons.
    /// </summary>
    [ComEventInterface(typeof(IPatternPolygonEvents), typeof(IPatternPolygonEvents_EventProvider)), ComVisible(false)]
    public interface IPatternPolygonEvents_Event
    {
        void add_OnError(IPatternPolygonEvents_OnErrorEventHandler h);
        void remove_OnError(IPatternPolygonEvents_OnErrorEventHandler h);
        void add_OnStateChanged(IPatternPolygonEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IPatternPolygonEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// Two C# events with full delegate names, error then state.
    /// </summary>
    [ComEventInterface(typeof(IPatternRectangleEvents), typeof(IPatternRectangleEvents_EventProvider)), ComVisible(false)]
    public interface IPatternRectangleEvents_Event
    {
        event Rendario.XT.Instrument.gen.IPatternRectangleEvents_OnErrorEventHandler OnError;
        event Rendario.XT.Instrument.gen.IPatternRectangleEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// Two pairs, error then state, for regular cross sections.
    /// </summary>
    [ComEventInterface(typeof(IPatternRegularCrossSectionEvents), typeof(IPatternRegularCrossSectionEvents_EventProvider)), ComVisible(false)]
    public interface IPatternRegularCrossSectionEvents_Event
    {
        void add_OnError(IPatternRegularCrossSectionEvents_OnErrorEventHandler h);
        void remove_OnError(IPatternRegularCrossSectionEvents_OnErrorEventHandler h);
        void add_OnStateChanged(IPatternRegularCrossSectionEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IPatternRegularCrossSectionEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event for shape errors, using the delegate without the _2 suffix.
    /// </summary>
    [ComEventInterface(typeof(IPatternShapeEvents), typeof(IPatternShapeEvents_EventProvider)), ComVisible(false)]
    public interface IPatternShapeEvents_Event
    {
        event Rendario.XT.Instrument.gen.IPatternShapeEvents_OnErrorEventHandler OnError;
    }

    /// <summary>
    /// Two C# events, error then state, for stream files.
    /// </summary>
    [ComEventInterface(typeof(IPatternStreamFileEvents), typeof(IPatternStreamFileEvents_EventProvider)), ComVisible(false)]
    public interface IPatternStreamFileEvents_Event
    {
        event IPatternStreamFileEvents_OnErrorEventHandler OnError;
        event IPatternStreamFileEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// A single C# event for measurement changes.
    /// </summary>
    [ComEventInterface(typeof(IPeriodicMeasurementEvents), typeof(IPeriodicMeasurementEvents_EventProvider)), ComVisible(false)]
    public interface IPeriodicMeasurementEvents_Event
    {
        event IPeriodicMeasurementEvents_OnMeasurementChangedEventHandler OnMeasurementChanged;
    }

    /// <summary>
    /// The nine-member set, method style, for the insert type mode.
    /// </summary>
    [ComEventInterface(typeof(IPlaInsertTypeModeEvents), typeof(IPlaInsertTypeModeEvents_EventProvider)), ComVisible(false)]
    public interface IPlaInsertTypeModeEvents_Event
    {
        void add_OnValueChanged(IPlaInsertTypeModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IPlaInsertTypeModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IPlaInsertTypeModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IPlaInsertTypeModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IPlaInsertTypeModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IPlaInsertTypeModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IPlaInsertTypeModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IPlaInsertTypeModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IPlaInsertTypeModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IPlaInsertTypeModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IPlaInsertTypeModeEvents_OnErrorEventHandler h);
        void remove_OnError(IPlaInsertTypeModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IPlaInsertTypeModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Two C# events with full delegate names: a state change and the arrival of a binary message.
    /// </summary>
    [ComEventInterface(typeof(IPositioning2Events), typeof(IPositioning2Events_EventProvider)), ComVisible(false)]
    public interface IPositioning2Events_Event
    {
        event Rendario.XT.Instrument.gen.IPositioning2Events_OnPositioning2StateChangedEventHandler OnPositioning2StateChanged;
        event Rendario.XT.Instrument.gen.IPositioning2Events_OnNewPositioningBinaryMessageEventHandler OnNewPositioningBinaryMessage;
    }

    /// <summary>
    /// Two pairs. Whether work is in progress and how far it has got are reported as separate
    /// events.
    /// </summary>
    [ComEventInterface(typeof(IProgressEvents), typeof(IProgressEvents_EventProvider)), ComVisible(false)]
    public interface IProgressEvents_Event
    {
        void add_OnInProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnInProgressChangedEventHandler h);
        void remove_OnInProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnInProgressChangedEventHandler h);
        void add_OnProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnProgressChangedEventHandler h);
        void remove_OnProgressChanged(Rendario.XT.Instrument.gen.IProgressEvents_OnProgressChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, resolution and position, the same names as the line-mode settings interface.
    /// </summary>
    [ComEventInterface(typeof(IReducedAreaSettingsEvents), typeof(IReducedAreaSettingsEvents_EventProvider)), ComVisible(false)]
    public interface IReducedAreaSettingsEvents_Event
    {
        void add_OnResolutionChanged(IReducedAreaSettingsEvents_OnResolutionChangedEventHandler h);
        void remove_OnResolutionChanged(IReducedAreaSettingsEvents_OnResolutionChangedEventHandler h);
        void add_OnPositionChanged(IReducedAreaSettingsEvents_OnPositionChangedEventHandler h);
        void remove_OnPositionChanged(IReducedAreaSettingsEvents_OnPositionChangedEventHandler h);
    }

    /// <summary>
    /// Four pairs: the three of IRetractableDeviceEvents_Event in the same order, plus
    /// OnConnectedChanged.
    /// </summary>
    [ComEventInterface(typeof(IRetractableDetectorEvents), typeof(IRetractableDetectorEvents_EventProvider)), ComVisible(false)]
    public interface IRetractableDetectorEvents_Event
    {
        void add_OnStateChanged(IRetractableDetectorEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IRetractableDetectorEvents_OnStateChangedEventHandler h);
        void add_OnInsertAllowedChanged(IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler h);
        void remove_OnInsertAllowedChanged(IRetractableDetectorEvents_OnInsertAllowedChangedEventHandler h);
        void add_OnRetractAllowedChanged(IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler h);
        void remove_OnRetractAllowedChanged(IRetractableDetectorEvents_OnRetractAllowedChangedEventHandler h);
        void add_OnConnectedChanged(IRetractableDetectorEvents_OnConnectedChangedEventHandler h);
        void remove_OnConnectedChanged(IRetractableDetectorEvents_OnConnectedChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs: state, and the two permissions to insert or retract.
    /// </summary>
    [ComEventInterface(typeof(IRetractableDeviceEvents), typeof(IRetractableDeviceEvents_EventProvider)), ComVisible(false)]
    public interface IRetractableDeviceEvents_Event
    {
        void add_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IRetractableDeviceEvents_OnStateChangedEventHandler h);
        void add_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler h);
        void remove_OnInsertAllowedChanged(IRetractableDeviceEvents_OnInsertAllowedChangedEventHandler h);
        void add_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler h);
        void remove_OnRetractAllowedChanged(IRetractableDeviceEvents_OnRetractAllowedChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(IRetractableMinipixStateEvents), typeof(IRetractableMinipixStateEvents_EventProvider)), ComVisible(false)]
    public interface IRetractableMinipixStateEvents_Event
    {
        event IRetractableMinipixStateEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// The nine-member set, method style, with full delegate names.
    /// </summary>
    [ComEventInterface(typeof(IRetractableStateControlEvents), typeof(IRetractableStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IRetractableStateControlEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(Rendario.XT.Instrument.gen.IRetractableStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.IRetractableStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(IRetractableStem4StateEvents), typeof(IRetractableStem4StateEvents_EventProvider)), ComVisible(false)]
    public interface IRetractableStem4StateEvents_Event
    {
        event IRetractableStem4StateEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// Empty; nothing can be subscribed through it.
    /// </summary>
    [ComEventInterface(typeof(IRotationDeviationOnTiltAxisEvents), typeof(IRotationDeviationOnTiltAxisEvents_EventProvider)), ComVisible(false)]
    public interface IRotationDeviationOnTiltAxisEvents_Event
    {
    }

    /// <summary>
    /// Four pairs with full delegate names. They are the three of ISampleControlEvents_Event plus
    /// AllowedPositionsChanged, but with delegate types of the ISampleControl2Events family, so
    /// handler instances do not carry over.
    /// </summary>
    [ComEventInterface(typeof(ISampleControl2Events), typeof(ISampleControl2Events_EventProvider)), ComVisible(false)]
    public interface ISampleControl2Events_Event
    {
        void add_AvailableSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler h);
        void remove_AvailableSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AvailableSamplesChangedEventHandler h);
        void add_ActiveSampleChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler h);
        void remove_ActiveSampleChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_ActiveSampleChangedEventHandler h);
        void add_AllowedSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler h);
        void remove_AllowedSamplesChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedSamplesChangedEventHandler h);
        void add_AllowedPositionsChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler h);
        void remove_AllowedPositionsChanged(Rendario.XT.Instrument.gen.ISampleControl2Events_AllowedPositionsChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs: available samples, the active sample and the allowed samples.
    /// </summary>
    [ComEventInterface(typeof(ISampleControlEvents), typeof(ISampleControlEvents_EventProvider)), ComVisible(false)]
    public interface ISampleControlEvents_Event
    {
        void add_AvailableSamplesChanged(ISampleControlEvents_AvailableSamplesChangedEventHandler h);
        void remove_AvailableSamplesChanged(ISampleControlEvents_AvailableSamplesChangedEventHandler h);
        void add_ActiveSampleChanged(ISampleControlEvents_ActiveSampleChangedEventHandler h);
        void remove_ActiveSampleChanged(ISampleControlEvents_ActiveSampleChangedEventHandler h);
        void add_AllowedSamplesChanged(ISampleControlEvents_AllowedSamplesChangedEventHandler h);
        void remove_AllowedSamplesChanged(ISampleControlEvents_AllowedSamplesChangedEventHandler h);
    }

    /// <summary>
    /// Three C# events: scan pattern state, resolution, and whether the resolution is controllable.
    /// </summary>
    [ComEventInterface(typeof(IScanningEvents), typeof(IScanningEvents_EventProvider)), ComVisible(false)]
    public interface IScanningEvents_Event
    {
        event IScanningEvents_OnScanPatternStateChangedEventHandler OnScanPatternStateChanged;
        event IScanningEvents_OnResolutionChangedEventHandler OnResolutionChanged;
        event IScanningEvents_OnResolutionControllableChangedEventHandler OnResolutionControllableChanged;
    }

    /// <summary>
    /// Two pairs, enable and polarity, for a segment.
    /// </summary>
    [ComEventInterface(typeof(ISegmentEvents), typeof(ISegmentEvents_EventProvider)), ComVisible(false)]
    public interface ISegmentEvents_Event
    {
        void add_OnEnableChanged(ISegmentEvents_OnEnableChangedEventHandler h);
        void remove_OnEnableChanged(ISegmentEvents_OnEnableChangedEventHandler h);
        void add_OnPolarityChanged(ISegmentEvents_OnPolarityChangedEventHandler h);
        void remove_OnPolarityChanged(ISegmentEvents_OnPolarityChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set as C# events. IElectronBeamLensModeControlEvents_Event offers the same
    /// nine as methods, so the two lens-mode families are subscribed differently.
    /// </summary>
    [ComEventInterface(typeof(ISidewinderLensModeControlEvents), typeof(ISidewinderLensModeControlEvents_EventProvider)), ComVisible(false)]
    public interface ISidewinderLensModeControlEvents_Event
    {
        event ISidewinderLensModeControlEvents_OnValueChangedEventHandler OnValueChanged;
        event ISidewinderLensModeControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event ISidewinderLensModeControlEvents_OnFinishedEventHandler OnFinished;
        event ISidewinderLensModeControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        event ISidewinderLensModeControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event ISidewinderLensModeControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event ISidewinderLensModeControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event ISidewinderLensModeControlEvents_OnErrorEventHandler OnError;
        event ISidewinderLensModeControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// Three pairs whose names all repeat SightPosition: state, controllable and position.
    /// </summary>
    [ComEventInterface(typeof(ISightPositionEvents), typeof(ISightPositionEvents_EventProvider)), ComVisible(false)]
    public interface ISightPositionEvents_Event
    {
        void add_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler h);
        void remove_OnSightPositionStateChanged(ISightPositionEvents_OnSightPositionStateChangedEventHandler h);
        void add_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler h);
        void remove_OnSightPositionControllableChanged(ISightPositionEvents_OnSightPositionControllableChangedEventHandler h);
        void add_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler h);
        void remove_OnSightPositionPositionChanged(ISightPositionEvents_OnSightPositionPositionChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event for changes to the gas applications.
    /// </summary>
    [ComEventInterface(typeof(ISimultaneousPortsApplicationsEvents), typeof(ISimultaneousPortsApplicationsEvents_EventProvider)), ComVisible(false)]
    public interface ISimultaneousPortsApplicationsEvents_Event
    {
        event ISimultaneousPortsApplicationsEvents_OnGasApplicationsChangedEventHandler OnGasApplicationsChanged;
    }

    /// <summary>
    /// Three pairs with no On prefix: state, position and controllability.
    /// </summary>
    [ComEventInterface(typeof(ISlicerAxisEvents), typeof(ISlicerAxisEvents_EventProvider)), ComVisible(false)]
    public interface ISlicerAxisEvents_Event
    {
        void add_StateChanged(ISlicerAxisEvents_StateChangedEventHandler h);
        void remove_StateChanged(ISlicerAxisEvents_StateChangedEventHandler h);
        void add_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler h);
        void remove_PositionChanged(ISlicerAxisEvents_PositionChangedEventHandler h);
        void add_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler h);
        void remove_ControllabilityChanged(ISlicerAxisEvents_ControllabilityChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the slicer.
    /// </summary>
    [ComEventInterface(typeof(ISlicerStateControlEvents), typeof(ISlicerStateControlEvents_EventProvider)), ComVisible(false)]
    public interface ISlicerStateControlEvents_Event
    {
        void add_OnValueChanged(ISlicerStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(ISlicerStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(ISlicerStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(ISlicerStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(ISlicerStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(ISlicerStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(ISlicerStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(ISlicerStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(ISlicerStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(ISlicerStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(ISlicerStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(ISlicerStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(ISlicerStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(ISlicerStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(ISlicerStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(ISlicerStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(ISlicerStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs. OnSelectSampleType names a request or occurrence rather than a Changed value.
    /// </summary>
    [ComEventInterface(typeof(ISpecimenExchangeEvents), typeof(ISpecimenExchangeEvents_EventProvider)), ComVisible(false)]
    public interface ISpecimenExchangeEvents_Event
    {
        void add_OnControllableChanged(ISpecimenExchangeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(ISpecimenExchangeEvents_OnControllableChangedEventHandler h);
        void add_OnSelectSampleType(ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler h);
        void remove_OnSelectSampleType(ISpecimenExchangeEvents_OnSelectSampleTypeEventHandler h);
        void add_OnStateChanged(ISpecimenExchangeEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(ISpecimenExchangeEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the specimen shape.
    /// </summary>
    [ComEventInterface(typeof(ISpecimenShapeStateControlEvents), typeof(ISpecimenShapeStateControlEvents_EventProvider)), ComVisible(false)]
    public interface ISpecimenShapeStateControlEvents_Event
    {
        void add_OnValueChanged(ISpecimenShapeStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(ISpecimenShapeStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(ISpecimenShapeStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(ISpecimenShapeStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(ISpecimenShapeStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(ISpecimenShapeStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(ISpecimenShapeStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(ISpecimenShapeStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(ISpecimenShapeStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(ISpecimenShapeStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(ISpecimenShapeStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(ISpecimenShapeStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// One pair, fully qualified, for position changes in spot mode.
    /// </summary>
    [ComEventInterface(typeof(ISpotModeSettingsEvents), typeof(ISpotModeSettingsEvents_EventProvider)), ComVisible(false)]
    public interface ISpotModeSettingsEvents_Event
    {
        void add_OnPositionChanged(Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_OnPositionChangedEventHandler h);
        void remove_OnPositionChanged(Rendario.XT.Instrument.gen.ISpotModeSettingsEvents_OnPositionChangedEventHandler h);
    }

    /// <summary>
    /// Two C# events with no On prefix, for geometry and active changes.
    /// </summary>
    [ComEventInterface(typeof(IStagePositionRestrictionEvents), typeof(IStagePositionRestrictionEvents_EventProvider)), ComVisible(false)]
    public interface IStagePositionRestrictionEvents_Event
    {
        event IStagePositionRestrictionEvents_GeometryChangedEventHandler GeometryChanged;
        event IStagePositionRestrictionEvents_ActiveChangedEventHandler ActiveChanged;
    }

    /// <summary>
    /// A single C# event for changes to the restriction limits.
    /// </summary>
    [ComEventInterface(typeof(IStageRestrictionLimitsEvents), typeof(IStageRestrictionLimitsEvents_EventProvider)), ComVisible(false)]
    public interface IStageRestrictionLimitsEvents_Event
    {
        event IStageRestrictionLimitsEvents_StageRestrictionLimitsChangedEventHandler StageRestrictionLimitsChanged;
    }

    /// <summary>
    /// A single C# event for holder changes.
    /// </summary>
    [ComEventInterface(typeof(IStemSampleHolderSelectorEvents), typeof(IStemSampleHolderSelectorEvents_EventProvider)), ComVisible(false)]
    public interface IStemSampleHolderSelectorEvents_Event
    {
        event IStemSampleHolderSelectorEvents_OnHolderChangedEventHandler OnHolderChanged;
    }

    /// <summary>
    /// Two pairs whose delegates are written gen.X, which, like those of
    /// IActiveStageStateControlEvents_Event, resolves to Rendario.XT.Instrument.gen from inside
    /// this namespace.
    /// </summary>
    [ComEventInterface(typeof(ISystemStatusEvents), typeof(ISystemStatusEvents_EventProvider)), ComVisible(false)]
    public interface ISystemStatusEvents_Event
    {
        void add_OnNodeStatusChanged(gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler h);
        void remove_OnNodeStatusChanged(gen.ISystemStatusEvents_OnNodeStatusChangedEventHandler h);
        void add_OnNodeReasonChanged(gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler h);
        void remove_OnNodeReasonChanged(gen.ISystemStatusEvents_OnNodeReasonChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the bias preset.
    /// </summary>
    [ComEventInterface(typeof(ITemperatureStageBiasPresetControlEvents), typeof(ITemperatureStageBiasPresetControlEvents_EventProvider)), ComVisible(false)]
    public interface ITemperatureStageBiasPresetControlEvents_Event
    {
        void add_OnValueChanged(ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(ITemperatureStageBiasPresetControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(ITemperatureStageBiasPresetControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(ITemperatureStageBiasPresetControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(ITemperatureStageBiasPresetControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(ITemperatureStageBiasPresetControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(ITemperatureStageBiasPresetControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler h);
        void remove_OnError(ITemperatureStageBiasPresetControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(ITemperatureStageBiasPresetControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set as C# events, with ComEventInterface.
    /// </summary>
    [ComEventInterface(typeof(ITemperatureStageHeatShieldCodeControlEvents), typeof(ITemperatureStageHeatShieldCodeControlEvents_EventProvider)), ComVisible(false)]
    public interface ITemperatureStageHeatShieldCodeControlEvents_Event
    {
        event ITemperatureStageHeatShieldCodeControlEvents_OnValueChangedEventHandler OnValueChanged;
        event ITemperatureStageHeatShieldCodeControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event ITemperatureStageHeatShieldCodeControlEvents_OnFinishedEventHandler OnFinished;
        event ITemperatureStageHeatShieldCodeControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        event ITemperatureStageHeatShieldCodeControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event ITemperatureStageHeatShieldCodeControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event ITemperatureStageHeatShieldCodeControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event ITemperatureStageHeatShieldCodeControlEvents_OnErrorEventHandler OnError;
        event ITemperatureStageHeatShieldCodeControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set as C# events, but with only ComVisible(false) and no ComEventInterface,
    /// so nothing ties it to a source interface or provider.
    /// </summary>
    [ComVisible(false)]
    public interface ITemperatureStageHumidityStateControlEvents_Event
    {
        event ITemperatureStageHumidityStateControlEvents_OnValueChangedEventHandler OnValueChanged;
        event ITemperatureStageHumidityStateControlEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event ITemperatureStageHumidityStateControlEvents_OnFinishedEventHandler OnFinished;
        event ITemperatureStageHumidityStateControlEvents_OnControllableChangedEventHandler OnControllableChanged;
        event ITemperatureStageHumidityStateControlEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event ITemperatureStageHumidityStateControlEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event ITemperatureStageHumidityStateControlEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event ITemperatureStageHumidityStateControlEvents_OnErrorEventHandler OnError;
        event ITemperatureStageHumidityStateControlEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set, method style, for the preference state.
    /// </summary>
    [ComEventInterface(typeof(ITemperatureStagePreferenceStateControlEvents), typeof(ITemperatureStagePreferenceStateControlEvents_EventProvider)), ComVisible(false)]
    public interface ITemperatureStagePreferenceStateControlEvents_Event
    {
        void add_OnValueChanged(ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(ITemperatureStagePreferenceStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(ITemperatureStagePreferenceStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(ITemperatureStagePreferenceStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(ITemperatureStagePreferenceStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(ITemperatureStagePreferenceStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(ITemperatureStagePreferenceStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(ITemperatureStagePreferenceStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(ITemperatureStagePreferenceStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs. The samples count change and data loss are separate events, with long names that
    /// repeat the interface stem.
    /// </summary>
    [ComEventInterface(typeof(ITemperatureStageRecordingEvents), typeof(ITemperatureStageRecordingEvents_EventProvider)), ComVisible(false)]
    public interface ITemperatureStageRecordingEvents_Event
    {
        void add_OnTemperatureStageRecordingEventSamplesCountChanged(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler h);
        void remove_OnTemperatureStageRecordingEventSamplesCountChanged(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventSamplesCountChangedEventHandler h);
        void add_OnTemperatureStageRecordingEventDataLost(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler h);
        void remove_OnTemperatureStageRecordingEventDataLost(ITemperatureStageRecordingEvents_OnTemperatureStageRecordingEventDataLostEventHandler h);
    }

    /// <summary>
    /// Two C# events for the recorder: a full disk and a state change.
    /// </summary>
    [ComEventInterface(typeof(ITemperatureStageRecordingRecorderEvents), typeof(ITemperatureStageRecordingRecorderEvents_EventProvider)), ComVisible(false)]
    public interface ITemperatureStageRecordingRecorderEvents_Event
    {
        event ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventDiskFullEventHandler OnTemperatureStageRecordingRecorderEventDiskFull;
        event ITemperatureStageRecordingRecorderEvents_OnTemperatureStageRecordingRecorderEventStateChangedEventHandler OnTemperatureStageRecordingRecorderEventStateChanged;
    }

    /// <summary>
    /// The nine-member set, method style, with full delegate names.
    /// </summary>
    [ComEventInterface(typeof(ITemperatureStageStateControlEvents), typeof(ITemperatureStageStateControlEvents_EventProvider)), ComVisible(false)]
    public interface ITemperatureStageStateControlEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Instrument.gen.ITemperatureStageStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// One pair for changes to the correction parameters.
    /// </summary>
    [ComEventInterface(typeof(ITiltXCorrectionEvents), typeof(ITiltXCorrectionEvents_EventProvider)), ComVisible(false)]
    public interface ITiltXCorrectionEvents_Event
    {
        void add_OnTiltXCorrectionParamsChanged(ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler h);
        void remove_OnTiltXCorrectionParamsChanged(ITiltXCorrectionEvents_OnTiltXCorrectionParamsChangedEventHandler h);
    }

    /// <summary>
    /// One pair, fully qualified, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(ITouchAlarmStateEvents), typeof(ITouchAlarmStateEvents_EventProvider)), ComVisible(false)]
    public interface ITouchAlarmStateEvents_Event
    {
        void add_OnStateChanged(Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(Rendario.XT.Instrument.gen.ITouchAlarmStateEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs. The changed event passes a string key and an object value, so a handler must cast
    /// the value; the invalid event has its own delegate.
    /// </summary>
    [ComEventInterface(typeof(IUserDataEvents), typeof(IUserDataEvents_EventProvider)), ComVisible(false)]
    public interface IUserDataEvents_Event
    {
        void add_OnUserDataChanged(IUserDataEvents_OnUserDataChangedEventHandler h);
        void remove_OnUserDataChanged(IUserDataEvents_OnUserDataChangedEventHandler h);
        void add_OnUserDataInvalid(IUserDataEvents_OnUserDataInvalidEventHandler h);
        void remove_OnUserDataInvalid(IUserDataEvents_OnUserDataInvalidEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the auto flood mode.
    /// </summary>
    [ComEventInterface(typeof(IVacuumAutoFloodModeEvents), typeof(IVacuumAutoFloodModeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumAutoFloodModeEvents_Event
    {
        void add_OnValueChanged(IVacuumAutoFloodModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumAutoFloodModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumAutoFloodModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumAutoFloodModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumAutoFloodModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumAutoFloodModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumAutoFloodModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumAutoFloodModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumAutoFloodModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumAutoFloodModeEvents_OnErrorEventHandler h);
        void remove_OnError(IVacuumAutoFloodModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumAutoFloodModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set as C# events, with ComEventInterface.
    /// </summary>
    [ComEventInterface(typeof(IVacuumBakeOutModeEvents), typeof(IVacuumBakeOutModeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumBakeOutModeEvents_Event
    {
        event IVacuumBakeOutModeEvents_OnValueChangedEventHandler OnValueChanged;
        event IVacuumBakeOutModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IVacuumBakeOutModeEvents_OnFinishedEventHandler OnFinished;
        event IVacuumBakeOutModeEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IVacuumBakeOutModeEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IVacuumBakeOutModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event IVacuumBakeOutModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event IVacuumBakeOutModeEvents_OnErrorEventHandler OnError;
        event IVacuumBakeOutModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set as C# events, with only ComVisible(false) and no ComEventInterface. Its
    /// GIVBehavior sibling just below uses methods and the attribute.
    /// </summary>
    [ComVisible(false)]
    public interface IVacuumBakeOut_EColumnHeaterBehavior_Events_Event
    {
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnValueChangedEventHandler OnValueChanged;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnFinishedEventHandler OnFinished;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnControllableChangedEventHandler OnControllableChanged;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnAbortableChangedEventHandler OnAbortableChanged;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events_OnErrorEventHandler OnError;
        event IVacuumBakeOut_EColumnHeaterBehavior_Events__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set, method style, with the attribute. Note the underscores inside the name,
    /// as in IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler.
    /// </summary>
    [ComEventInterface(typeof(IVacuumBakeOut_GIVBehavior_Events), typeof(IVacuumBakeOut_GIVBehavior_Events_EventProvider)), ComVisible(false)]
    public interface IVacuumBakeOut_GIVBehavior_Events_Event
    {
        void add_OnValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumBakeOut_GIVBehavior_Events_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumBakeOut_GIVBehavior_Events_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumBakeOut_GIVBehavior_Events_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumBakeOut_GIVBehavior_Events_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumBakeOut_GIVBehavior_Events_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler h);
        void remove_OnError(IVacuumBakeOut_GIVBehavior_Events_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumBakeOut_GIVBehavior_Events__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the clean connect flush mode.
    /// </summary>
    [ComEventInterface(typeof(IVacuumCleanConnectFlushModeEvents), typeof(IVacuumCleanConnectFlushModeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumCleanConnectFlushModeEvents_Event
    {
        void add_OnValueChanged(IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumCleanConnectFlushModeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumCleanConnectFlushModeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumCleanConnectFlushModeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumCleanConnectFlushModeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumCleanConnectFlushModeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumCleanConnectFlushModeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler h);
        void remove_OnError(IVacuumCleanConnectFlushModeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumCleanConnectFlushModeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// One pair, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(IVacuumCompartmentEvents), typeof(IVacuumCompartmentEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumCompartmentEvents_Event
    {
        void add_OnStateChanged(IVacuumCompartmentEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumCompartmentEvents_OnStateChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the request state control.
    /// </summary>
    [ComEventInterface(typeof(IVacuumEBVRequestStateControlEvents), typeof(IVacuumEBVRequestStateControlEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumEBVRequestStateControlEvents_Event
    {
        void add_OnValueChanged(IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumEBVRequestStateControlEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumEBVRequestStateControlEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumEBVRequestStateControlEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumEBVRequestStateControlEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumEBVRequestStateControlEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumEBVRequestStateControlEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumEBVRequestStateControlEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumEBVRequestStateControlEvents_OnErrorEventHandler h);
        void remove_OnError(IVacuumEBVRequestStateControlEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumEBVRequestStateControlEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// A single C# event, OnStateChanged.
    /// </summary>
    [ComEventInterface(typeof(IVacuumEvents), typeof(IVacuumEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumEvents_Event
    {
        event IVacuumEvents_OnStateChangedEventHandler OnStateChanged;
    }

    /// <summary>
    /// The nine-member set, method style, for the gas type.
    /// </summary>
    [ComEventInterface(typeof(IVacuumGasTypeEvents), typeof(IVacuumGasTypeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumGasTypeEvents_Event
    {
        void add_OnValueChanged(IVacuumGasTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumGasTypeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumGasTypeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumGasTypeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumGasTypeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumGasTypeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumGasTypeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumGasTypeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumGasTypeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumGasTypeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumGasTypeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumGasTypeEvents_OnErrorEventHandler h);
        void remove_OnError(IVacuumGasTypeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumGasTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Four pairs written with global::, which starts the lookup at the root namespace so that no
    /// nearer gen or Rendario name can capture it. IVacuumIgpEvents_Event below has the same four
    /// event names with its own delegate types.
    /// </summary>
    [ComEventInterface(typeof(IVacuumGaugeEvents), typeof(IVacuumGaugeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumGaugeEvents_Event
    {
        void add_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnStateChangedEventHandler h);
        void add_OnPressureBandChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureBandChangedEventHandler h);
        void remove_OnPressureBandChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureBandChangedEventHandler h);
        void add_OnPressureChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureChangedEventHandler h);
        void remove_OnPressureChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnPressureChangedEventHandler h);
        /// <summary>
        /// OnColorChanged recurs across the vacuum component interfaces from here on, each time
        /// with a delegate type specific to its interface.
        /// </summary>
        void add_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumGaugeEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// Four pairs: state, pressure band, pressure and color, in the same order as the gauge events
    /// above.
    /// </summary>
    [ComEventInterface(typeof(IVacuumIgpEvents), typeof(IVacuumIgpEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumIgpEvents_Event
    {
        void add_OnStateChanged(IVacuumIgpEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumIgpEvents_OnStateChangedEventHandler h);
        void add_OnPressureBandChanged(IVacuumIgpEvents_OnPressureBandChangedEventHandler h);
        void remove_OnPressureBandChanged(IVacuumIgpEvents_OnPressureBandChangedEventHandler h);
        void add_OnPressureChanged(IVacuumIgpEvents_OnPressureChangedEventHandler h);
        void remove_OnPressureChanged(IVacuumIgpEvents_OnPressureChangedEventHandler h);
        void add_OnColorChanged(IVacuumIgpEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(IVacuumIgpEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set as C# events, with ComEventInterface.
    /// </summary>
    [ComEventInterface(typeof(IVacuumModeEvents), typeof(IVacuumModeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumModeEvents_Event
    {
        event IVacuumModeEvents_OnValueChangedEventHandler OnValueChanged;
        event IVacuumModeEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IVacuumModeEvents_OnFinishedEventHandler OnFinished;
        event IVacuumModeEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IVacuumModeEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IVacuumModeEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event IVacuumModeEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event IVacuumModeEvents_OnErrorEventHandler OnError;
        event IVacuumModeEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// Three pairs: state, value and color.
    /// </summary>
    [ComEventInterface(typeof(IVacuumNeedleValveEvents), typeof(IVacuumNeedleValveEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumNeedleValveEvents_Event
    {
        void add_OnStateChanged(IVacuumNeedleValveEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumNeedleValveEvents_OnStateChangedEventHandler h);
        void add_OnValueChanged(IVacuumNeedleValveEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumNeedleValveEvents_OnValueChangedEventHandler h);
        void add_OnColorChanged(IVacuumNeedleValveEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(IVacuumNeedleValveEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs with full delegate names, state and color.
    /// </summary>
    [ComEventInterface(typeof(IVacuumOnOffDeviceEvents), typeof(IVacuumOnOffDeviceEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumOnOffDeviceEvents_Event
    {
        void add_OnStateChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnStateChangedEventHandler h);
        void add_OnColorChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(Rendario.XT.Instrument.gen.IVacuumOnOffDeviceEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set as C# events with full delegate names.
    /// </summary>
    [ComEventInterface(typeof(IVacuumPLAFamilyEvents), typeof(IVacuumPLAFamilyEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumPLAFamilyEvents_Event
    {
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnValueChangedEventHandler OnValueChanged;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnFinishedEventHandler OnFinished;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnControllableChangedEventHandler OnControllableChanged;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateAllowedChangedEventHandler OnStateAllowedChanged;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnStateDisallowedChangedEventHandler OnStateDisallowedChanged;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents_OnErrorEventHandler OnError;
        event Rendario.XT.Instrument.gen.IVacuumPLAFamilyEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// The nine-member set, method style. The PLA family interface just above uses C# events, so
    /// the two PLA interfaces are subscribed differently.
    /// </summary>
    [ComEventInterface(typeof(IVacuumPLATypeEvents), typeof(IVacuumPLATypeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumPLATypeEvents_Event
    {
        void add_OnValueChanged(IVacuumPLATypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumPLATypeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumPLATypeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumPLATypeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumPLATypeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumPLATypeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumPLATypeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumPLATypeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumPLATypeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumPLATypeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumPLATypeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumPLATypeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumPLATypeEvents_OnErrorEventHandler h);
        void remove_OnError(IVacuumPLATypeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumPLATypeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The nine-member set, method style, for the purge gas type.
    /// </summary>
    [ComEventInterface(typeof(IVacuumPurgeGasTypeEvents), typeof(IVacuumPurgeGasTypeEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumPurgeGasTypeEvents_Event
    {
        void add_OnValueChanged(IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IVacuumPurgeGasTypeEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IVacuumPurgeGasTypeEvents_OnTargetValueChangedEventHandler h);
        void add_OnFinished(IVacuumPurgeGasTypeEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IVacuumPurgeGasTypeEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IVacuumPurgeGasTypeEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IVacuumPurgeGasTypeEvents_OnAbortableChangedEventHandler h);
        void add_OnStateAllowedChanged(IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler h);
        void remove_OnStateAllowedChanged(IVacuumPurgeGasTypeEvents_OnStateAllowedChangedEventHandler h);
        void add_OnStateDisallowedChanged(IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        void remove_OnStateDisallowedChanged(IVacuumPurgeGasTypeEvents_OnStateDisallowedChangedEventHandler h);
        void add_OnError(IVacuumPurgeGasTypeEvents_OnErrorEventHandler h);
        void remove_OnError(IVacuumPurgeGasTypeEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IVacuumPurgeGasTypeEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// Four pairs: state, pressure, processing state and color.
    /// </summary>
    [ComEventInterface(typeof(IVacuumRoomEvents), typeof(IVacuumRoomEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumRoomEvents_Event
    {
        void add_OnStateChanged(IVacuumRoomEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumRoomEvents_OnStateChangedEventHandler h);
        void add_OnPressureChanged(IVacuumRoomEvents_OnPressureChangedEventHandler h);
        void remove_OnPressureChanged(IVacuumRoomEvents_OnPressureChangedEventHandler h);
        void add_OnProcessingStateChanged(IVacuumRoomEvents_OnProcessingStateChangedEventHandler h);
        void remove_OnProcessingStateChanged(IVacuumRoomEvents_OnProcessingStateChangedEventHandler h);
        void add_OnColorChanged(IVacuumRoomEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(IVacuumRoomEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs: state, speed mode and color.
    /// </summary>
    [ComEventInterface(typeof(IVacuumRotaryPumpEvents), typeof(IVacuumRotaryPumpEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumRotaryPumpEvents_Event
    {
        void add_OnStateChanged(IVacuumRotaryPumpEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumRotaryPumpEvents_OnStateChangedEventHandler h);
        void add_OnSpeedModeChanged(IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler h);
        void remove_OnSpeedModeChanged(IVacuumRotaryPumpEvents_OnSpeedModeChangedEventHandler h);
        void add_OnColorChanged(IVacuumRotaryPumpEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(IVacuumRotaryPumpEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// Two pairs, state and color.
    /// </summary>
    [ComEventInterface(typeof(IVacuumSensorOnOffEvents), typeof(IVacuumSensorOnOffEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumSensorOnOffEvents_Event
    {
        void add_OnStateChanged(IVacuumSensorOnOffEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumSensorOnOffEvents_OnStateChangedEventHandler h);
        void add_OnColorChanged(IVacuumSensorOnOffEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(IVacuumSensorOnOffEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// Six pairs written with global::. Speed is reported twice, as a ready signal and as a
    /// percentage, alongside standby mode, fan state mode, state and color.
    /// </summary>
    [ComEventInterface(typeof(IVacuumTurboPumpEvents), typeof(IVacuumTurboPumpEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumTurboPumpEvents_Event
    {
        void add_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStateChangedEventHandler h);
        void add_OnSpeedReadySignalChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler h);
        void remove_OnSpeedReadySignalChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedReadySignalChangedEventHandler h);
        void add_OnSpeedPercentageChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler h);
        void remove_OnSpeedPercentageChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnSpeedPercentageChangedEventHandler h);
        void add_OnStandbyModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler h);
        void remove_OnStandbyModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnStandbyModeChangedEventHandler h);
        void add_OnFanStateModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler h);
        void remove_OnFanStateModeChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnFanStateModeChangedEventHandler h);
        void add_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(global::Rendario.XT.Instrument.gen.IVacuumTurboPumpEvents_OnColorChangedEventHandler h);
    }

    /// <summary>
    /// Three pairs. OnFreezedStateChanged is kept with that spelling, so a handler hooked by name
    /// needs it exactly.
    /// </summary>
    [ComEventInterface(typeof(IVacuumValveEvents), typeof(IVacuumValveEvents_EventProvider)), ComVisible(false)]
    public interface IVacuumValveEvents_Event
    {
        void add_OnStateChanged(IVacuumValveEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IVacuumValveEvents_OnStateChangedEventHandler h);
        void add_OnFreezedStateChanged(IVacuumValveEvents_OnFreezedStateChangedEventHandler h);
        void remove_OnFreezedStateChanged(IVacuumValveEvents_OnFreezedStateChangedEventHandler h);
        void add_OnColorChanged(IVacuumValveEvents_OnColorChangedEventHandler h);
        void remove_OnColorChanged(IVacuumValveEvents_OnColorChangedEventHandler h);
    }
}
