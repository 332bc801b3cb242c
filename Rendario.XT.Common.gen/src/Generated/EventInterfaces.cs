// _Event interfaces of the event sources, generated from the event providers: event members where the provider
// implements events, add_/remove_ pairs where it implements methods (the ISessionEvents_Event pattern).
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComEventInterface links this interface to the source interface IAccessControlEvents and to a
    /// provider type. When code calls one of these members on a COM object, the runtime routes the
    /// call to an instance of that provider, which does the subscribing. The provider implements
    /// this interface, so any member added, dropped or renamed here must be matched in the
    /// provider. ComVisible(false) keeps the interface out of what is exposed to COM.
    /// </summary>
    [ComEventInterface(typeof(IAccessControlEvents), typeof(IAccessControlEvents_EventProvider)), ComVisible(false)]
    public interface IAccessControlEvents_Event
    {
        /// <summary>
        /// These are declared as ordinary methods, not as an event, so C# callers cannot write +=
        /// on them. They call add_OnControllableChanged(handler) to attach and
        /// remove_OnControllableChanged(handler) to detach.
        /// </summary>
        void add_OnControllableChanged(IAccessControlEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IAccessControlEvents_OnControllableChangedEventHandler h);
    }

    /// <summary>
    /// This is the event base of the Action coclass interface, so each pair below can be called
    /// directly on an Action reference.
    /// </summary>
    [ComEventInterface(typeof(IActionEvents), typeof(IActionEvents_EventProvider)), ComVisible(false)]
    public interface IActionEvents_Event
    {
        /// <summary>
        /// Each event gets an add_ method and then a remove_ method, and both take a delegate type
        /// that belongs to that event alone. The compiler therefore rejects a handler made for
        /// OnStateChanged if it is passed to add_OnFinished.
        /// </summary>
        void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        void add_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        void remove_OnStartableChanged(IActionEvents_OnStartableChangedEventHandler h);
        void add_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        void remove_OnCancellableChanged(IActionEvents_OnCancellableChangedEventHandler h);
        void add_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IActionEvents_OnAbortableChangedEventHandler h);
        void add_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        void remove_OnTimeoutChanged(IActionEvents_OnTimeoutChangedEventHandler h);
        void add_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        void remove_OnProgressChanged(IActionEvents_OnProgressChangedEventHandler h);
        void add_OnFinished(IActionEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IActionEvents_OnFinishedEventHandler h);
        void add_OnError(IActionEvents_OnErrorEventHandler h);
        void remove_OnError(IActionEvents_OnErrorEventHandler h);
        void add_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        void remove_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        void add_OnAborted(IActionEvents_OnAbortedEventHandler h);
        void remove_OnAborted(IActionEvents_OnAbortedEventHandler h);
        /// <summary>
        /// This name has no leading underscore, unlike the _OnSynchronizedChanged members of the
        /// condition and control item interfaces, so its methods are add_OnSynchronizedChanged and
        /// not add__OnSynchronizedChanged.
        /// </summary>
        void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
        void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
    }

    [ComEventInterface(typeof(IConditionEvents), typeof(IConditionEvents_EventProvider)), ComVisible(false)]
    public interface IConditionEvents_Event
    {
        /// <summary>
        /// The handler types are written fully qualified. They name the same types as the short
        /// form used elsewhere in this file, because this code already sits in
        /// Rendario.XT.Common.gen.
        /// </summary>
        void add_OnStateChanged(Rendario.XT.Common.gen.IConditionEvents_OnStateChangedEventHandler h);
        void remove_OnStateChanged(Rendario.XT.Common.gen.IConditionEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// The double underscore comes from the event name _OnSynchronizedChanged. The method name
        /// is add_ or remove_ followed by the event name, just as the compiler names the accessors
        /// of the event _OnSynchronizedChanged declared in IControlItemIntegerEvents_Event.
        /// Dropping one underscore would name a different member.
        /// </summary>
        void add__OnSynchronizedChanged(Rendario.XT.Common.gen.IConditionEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(Rendario.XT.Common.gen.IConditionEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// This is the event base of ControlItemBoolean. Its seven pairs are the common set that the
    /// float, float pair and integer control item interfaces also contain.
    /// </summary>
    [ComEventInterface(typeof(IControlItemBooleanEvents), typeof(IControlItemBooleanEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemBooleanEvents_Event
    {
        void add_OnFinished(IControlItemBooleanEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemBooleanEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemBooleanEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemBooleanEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemBooleanEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemBooleanEvents_OnAbortableChangedEventHandler h);
        /// <summary>
        /// OnValueChanged and OnTargetValueChanged are separate members with separate delegate
        /// types, so one handler cannot be attached to both without wrapping it in each type.
        /// </summary>
        void add_OnValueChanged(IControlItemBooleanEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemBooleanEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemBooleanEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemBooleanEvents_OnTargetValueChangedEventHandler h);
        void add_OnError(IControlItemBooleanEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemBooleanEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemBooleanEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemBooleanEvents__OnSynchronizedChangedEventHandler h);
    }

    /// <summary>
    /// The float variant keeps the Boolean set and adds pairs for measured value, logical limits,
    /// hysteresis and sensitivity. Its members appear in the same order as those of
    /// IControlItemFloatPairEvents_Event, one for one.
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
        void add_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        void remove_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        void add_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        void remove_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        /// <summary>
        /// _OnHysteresisChanged and _OnSensitivityChanged follow the same naming rule as
        /// _OnSynchronizedChanged, which gives them add__ and remove__ method names with two
        /// underscores.
        /// </summary>
        void add__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        void remove__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        void add_OnError(IControlItemFloatEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemFloatEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        void add__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
        void remove__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
    }

    /// <summary>
    /// Both ControlItemFloatPair and ControlItemFloatPairEx derive from this interface, so a change
    /// here alters the event surface of both coclass interfaces at once.
    /// </summary>
    [ComEventInterface(typeof(IControlItemFloatPairEvents), typeof(IControlItemFloatPairEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemFloatPairEvents_Event
    {
        void add_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler h);
        void remove_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler h);
        void add_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler h);
        void add_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler h);
        void remove_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler h);
        void add_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler h);
        void add_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler h);
        void remove_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler h);
        void add_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler h);
        void remove_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler h);
        void add_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler h);
        void remove_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler h);
        void add__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler h);
        void remove__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler h);
        void add_OnError(IControlItemFloatPairEvents_OnErrorEventHandler h);
        void remove_OnError(IControlItemFloatPairEvents_OnErrorEventHandler h);
        void add__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler h);
        void remove__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler h);
        void add__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler h);
        void remove__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler h);
    }

    /// <summary>
    /// Unlike the interfaces above, this one declares C# events, so callers write `item.OnFinished
    /// += handler`. The compiler emits add_OnFinished and remove_OnFinished accessors for each
    /// event, which are the same method names that the method-pair style spells out by hand.
    /// </summary>
    [ComEventInterface(typeof(IControlItemIntegerEvents), typeof(IControlItemIntegerEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemIntegerEvents_Event
    {
        /// <summary>
        /// The integer control item has value, target value and logical limits events, but no
        /// measured value, hysteresis or sensitivity members, unlike the float variants.
        /// </summary>
        event IControlItemIntegerEvents_OnFinishedEventHandler OnFinished;
        event IControlItemIntegerEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IControlItemIntegerEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        event IControlItemIntegerEvents_OnValueChangedEventHandler OnValueChanged;
        event IControlItemIntegerEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        event IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler OnLogicalLimitsChanged;
        event IControlItemIntegerEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The accessors of this event are named add__OnSynchronizedChanged and
        /// remove__OnSynchronizedChanged, which matches the method names that the pair-style
        /// interfaces declare for the same event name.
        /// </summary>
        event IControlItemIntegerEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    /// <summary>
    /// This interface also uses event declarations. It has state, controllable, allowed-states and
    /// available-states members, and none of the OnFinished, OnError or value members of the
    /// control item interfaces.
    /// </summary>
    [ComEventInterface(typeof(IControlItemStringStateEvents), typeof(IControlItemStringStateEvents_EventProvider)), ComVisible(false)]
    public interface IControlItemStringStateEvents_Event
    {
        event IControlItemStringStateEvents_OnStateChangedEventHandler OnStateChanged;
        event IControlItemStringStateEvents_OnControllableChangedEventHandler OnControllableChanged;
        event IControlItemStringStateEvents_OnAllowedStatesChangedEventHandler OnAllowedStatesChanged;
        event IControlItemStringStateEvents_OnAvailableStatesChangedEventHandler OnAvailableStatesChanged;
    }

    /// <summary>
    /// The Hint coclass interface derives from this, so a Hint reference offers add_OnHintChanged
    /// alongside the IHint members.
    /// </summary>
    [ComEventInterface(typeof(IHintEvents), typeof(IHintEvents_EventProvider)), ComVisible(false)]
    public interface IHintEvents_Event
    {
        void add_OnHintChanged(IHintEvents_OnHintChangedEventHandler h);
        void remove_OnHintChanged(IHintEvents_OnHintChangedEventHandler h);
    }

    /// <summary>
    /// This is the event base of InterfaceList. Its handler types are fully qualified in the same
    /// way as in IConditionEvents_Event, which changes nothing about which types are meant.
    /// </summary>
    [ComEventInterface(typeof(IInterfaceListEvents), typeof(IInterfaceListEvents_EventProvider)), ComVisible(false)]
    public interface IInterfaceListEvents_Event
    {
        void add_OnListChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler h);
        void remove_OnListChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler h);
        void add_OnControllableChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler h);
    }

    [ComEventInterface(typeof(IMultiHintEvents), typeof(IMultiHintEvents_EventProvider)), ComVisible(false)]
    public interface IMultiHintEvents_Event
    {
        /// <summary>
        /// MultiHint has its own single pair with its own delegate type, so a handler written for
        /// IHintEvents_OnHintChangedEventHandler cannot be passed here.
        /// </summary>
        void add_OnMultiHintChanged(IMultiHintEvents_OnMultiHintChangedEventHandler h);
        void remove_OnMultiHintChanged(IMultiHintEvents_OnMultiHintChangedEventHandler h);
    }

    /// <summary>
    /// The Boolean and string parameter event interfaces have only value and accessible pairs. The
    /// float, float pair and integer ones add an OnLimitsChanged pair between those two.
    /// </summary>
    [ComEventInterface(typeof(IParameterBooleanEvents), typeof(IParameterBooleanEvents_EventProvider)), ComVisible(false)]
    public interface IParameterBooleanEvents_Event
    {
        void add_OnValueChanged(IParameterBooleanEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterBooleanEvents_OnValueChangedEventHandler h);
        void add_OnAccessibleChanged(IParameterBooleanEvents_OnAccessibleChangedEventHandler h);
        void remove_OnAccessibleChanged(IParameterBooleanEvents_OnAccessibleChangedEventHandler h);
    }

    /// <summary>
    /// This is the event base of ParameterFloat. Value, limits and accessible changes are attached
    /// separately, so a caller that reacts to all three needs three add_ calls.
    /// </summary>
    [ComEventInterface(typeof(IParameterFloatEvents), typeof(IParameterFloatEvents_EventProvider)), ComVisible(false)]
    public interface IParameterFloatEvents_Event
    {
        void add_OnValueChanged(IParameterFloatEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterFloatEvents_OnValueChangedEventHandler h);
        void add_OnLimitsChanged(IParameterFloatEvents_OnLimitsChangedEventHandler h);
        void remove_OnLimitsChanged(IParameterFloatEvents_OnLimitsChangedEventHandler h);
        void add_OnAccessibleChanged(IParameterFloatEvents_OnAccessibleChangedEventHandler h);
        void remove_OnAccessibleChanged(IParameterFloatEvents_OnAccessibleChangedEventHandler h);
    }

    /// <summary>
    /// The member layout is the same as IParameterFloatEvents_Event, but every delegate type is the
    /// pair variant's own, so handlers are not interchangeable between the two.
    /// </summary>
    [ComEventInterface(typeof(IParameterFloatPairEvents), typeof(IParameterFloatPairEvents_EventProvider)), ComVisible(false)]
    public interface IParameterFloatPairEvents_Event
    {
        void add_OnValueChanged(IParameterFloatPairEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterFloatPairEvents_OnValueChangedEventHandler h);
        void add_OnLimitsChanged(IParameterFloatPairEvents_OnLimitsChangedEventHandler h);
        void remove_OnLimitsChanged(IParameterFloatPairEvents_OnLimitsChangedEventHandler h);
        void add_OnAccessibleChanged(IParameterFloatPairEvents_OnAccessibleChangedEventHandler h);
        void remove_OnAccessibleChanged(IParameterFloatPairEvents_OnAccessibleChangedEventHandler h);
    }

    /// <summary>
    /// The handler types are fully qualified here. They are the same types the short names would
    /// resolve to inside this namespace.
    /// </summary>
    [ComEventInterface(typeof(IParameterIntegerEvents), typeof(IParameterIntegerEvents_EventProvider)), ComVisible(false)]
    public interface IParameterIntegerEvents_Event
    {
        void add_OnValueChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler h);
        void add_OnLimitsChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler h);
        void remove_OnLimitsChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler h);
        void add_OnAccessibleChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler h);
        void remove_OnAccessibleChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler h);
    }

    /// <summary>
    /// This is the event base of ParameterString. Like the Boolean parameter, it offers only value
    /// and accessible change subscriptions.
    /// </summary>
    [ComEventInterface(typeof(IParameterStringEvents), typeof(IParameterStringEvents_EventProvider)), ComVisible(false)]
    public interface IParameterStringEvents_Event
    {
        void add_OnValueChanged(IParameterStringEvents_OnValueChangedEventHandler h);
        void remove_OnValueChanged(IParameterStringEvents_OnValueChangedEventHandler h);
        void add_OnAccessibleChanged(IParameterStringEvents_OnAccessibleChangedEventHandler h);
        void remove_OnAccessibleChanged(IParameterStringEvents_OnAccessibleChangedEventHandler h);
    }

    /// <summary>
    /// This is a single pair whose delegate type belongs to IStringItemEvents. A handler made for
    /// the OnControllableChanged member of IAccessControlEvents_Event or IInterfaceListEvents_Event
    /// cannot be passed here, even if the signatures match, because C# does not convert between
    /// distinct delegate types.
    /// </summary>
    [ComEventInterface(typeof(IStringItemEvents), typeof(IStringItemEvents_EventProvider)), ComVisible(false)]
    public interface IStringItemEvents_Event
    {
        void add_OnControllableChanged(IStringItemEvents_OnControllableChangedEventHandler h);
        void remove_OnControllableChanged(IStringItemEvents_OnControllableChangedEventHandler h);
    }
}
