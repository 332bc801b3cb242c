// The _Event members of each coclass, extern like its other members, so the coclasses implement the _Event interfaces.
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public partial class ParameterStringClass
    {
        /// <summary>
        /// Subscribe and unsubscribe pair for OnValueChanged. As plain extern methods with no C#
        /// body, they are called by name as add_OnValueChanged(h) and remove_OnValueChanged(h). +=
        /// and -= work only on declared events, such as those of ControlItemIntegerClass further
        /// down.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterStringEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterStringEvents_OnValueChangedEventHandler h);
        /// <summary>
        /// ParameterStringClass has only these two pairs, value and accessibility. It has no
        /// OnLimitsChanged pair, unlike ParameterIntegerClass, ParameterFloatClass and
        /// ParameterFloatPairClass.
        /// </summary>
        public virtual extern void add_OnAccessibleChanged(IParameterStringEvents_OnAccessibleChangedEventHandler h);
        public virtual extern void remove_OnAccessibleChanged(IParameterStringEvents_OnAccessibleChangedEventHandler h);
    }

    public partial class ParameterIntegerClass
    {
        /// <summary>
        /// Here and in InterfaceListClass the handler types are written with the full namespace.
        /// Because the class is declared in that same namespace, these name the same
        /// namespace-level delegate types that the short spelling would.
        /// </summary>
        public virtual extern void add_OnValueChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnValueChangedEventHandler h);
        /// <summary>
        /// OnLimitsChanged is the third pair that the integer, float and float pair parameter
        /// classes have beyond the string and boolean ones.
        /// </summary>
        public virtual extern void add_OnLimitsChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler h);
        public virtual extern void remove_OnLimitsChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnLimitsChangedEventHandler h);
        /// <summary>
        /// OnAccessibleChanged is the one pair that all five parameter classes here have, each with
        /// its own handler type.
        /// </summary>
        public virtual extern void add_OnAccessibleChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler h);
        public virtual extern void remove_OnAccessibleChanged(Rendario.XT.Common.gen.IParameterIntegerEvents_OnAccessibleChangedEventHandler h);
    }

    public partial class ParameterFloatClass
    {
        /// <summary>
        /// Each handler type belongs to one events interface.
        /// IParameterFloatEvents_OnValueChangedEventHandler and
        /// IParameterIntegerEvents_OnValueChangedEventHandler are distinct delegate types, and C#
        /// does not convert one delegate type into another, so one delegate object cannot be handed
        /// to both classes. The same method can still be wrapped once in each type.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterFloatEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterFloatEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnLimitsChanged(IParameterFloatEvents_OnLimitsChangedEventHandler h);
        public virtual extern void remove_OnLimitsChanged(IParameterFloatEvents_OnLimitsChangedEventHandler h);
        /// <summary>
        /// The float parameter matches ParameterIntegerClass pair for pair: value, limits and
        /// accessibility, in that order.
        /// </summary>
        public virtual extern void add_OnAccessibleChanged(IParameterFloatEvents_OnAccessibleChangedEventHandler h);
        public virtual extern void remove_OnAccessibleChanged(IParameterFloatEvents_OnAccessibleChangedEventHandler h);
    }

    public partial class ActionClass
    {
        /// <summary>
        /// ActionClass carries eleven event pairs. Each add_ is directly followed by its remove_
        /// with the same handler type, and every handler type comes from IActionEvents.
        /// </summary>
        public virtual extern void add_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        public virtual extern void remove_OnStateChanged(IActionEvents_OnStateChangedEventHandler h);
        /// <summary>
        /// OnStartableChanged, OnCancellableChanged and OnAbortableChanged are three separate
        /// pairs. The control item classes also have an OnAbortableChanged, but it takes their own
        /// handler types, not IActionEvents_OnAbortableChangedEventHandler.
        /// </summary>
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
        /// <summary>
        /// OnFinished, OnError, OnCancelled and OnAborted are four separate subscriptions with four
        /// handler types, and each needs its own add_ call with a delegate of its own type.
        /// </summary>
        public virtual extern void add_OnFinished(IActionEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IActionEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnError(IActionEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IActionEvents_OnErrorEventHandler h);
        public virtual extern void add_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        public virtual extern void remove_OnCancelled(IActionEvents_OnCancelledEventHandler h);
        public virtual extern void add_OnAborted(IActionEvents_OnAbortedEventHandler h);
        public virtual extern void remove_OnAborted(IActionEvents_OnAbortedEventHandler h);
        /// <summary>
        /// Named OnSynchronizedChanged, without the leading underscore that the control item
        /// classes give their _OnSynchronizedChanged, so the accessor names here have a single
        /// underscore after add and remove.
        /// </summary>
        public virtual extern void add_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
        public virtual extern void remove_OnSynchronizedChanged(IActionEvents_OnSynchronizedChangedEventHandler h);
    }

    public partial class ParameterBooleanClass
    {
        /// <summary>
        /// Like ParameterStringClass, only the value and accessibility pairs, with
        /// IParameterBooleanEvents handler types.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterBooleanEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterBooleanEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnAccessibleChanged(IParameterBooleanEvents_OnAccessibleChangedEventHandler h);
        public virtual extern void remove_OnAccessibleChanged(IParameterBooleanEvents_OnAccessibleChangedEventHandler h);
    }

    public partial class ControlItemBooleanClass
    {
        /// <summary>
        /// ControlItemBooleanClass has seven pairs: finished, controllable, abortable, value,
        /// target value, error and _OnSynchronizedChanged. These seven appear in every control item
        /// class here. The boolean one adds nothing to them and has no measured value, logical
        /// limits, hysteresis or sensitivity pair.
        /// </summary>
        public virtual extern void add_OnFinished(IControlItemBooleanEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemBooleanEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemBooleanEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemBooleanEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemBooleanEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemBooleanEvents_OnAbortableChangedEventHandler h);
        /// <summary>
        /// OnValueChanged and OnTargetValueChanged are separate pairs with separate handler types,
        /// so watching both takes two subscriptions.
        /// </summary>
        public virtual extern void add_OnValueChanged(IControlItemBooleanEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemBooleanEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemBooleanEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemBooleanEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnError(IControlItemBooleanEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemBooleanEvents_OnErrorEventHandler h);
        /// <summary>
        /// The double underscore is add_ or remove_ followed by the event name
        /// _OnSynchronizedChanged. The handler type
        /// IControlItemBooleanEvents__OnSynchronizedChangedEventHandler carries the same leading
        /// underscore, so a text search for the single-underscore name misses these.
        /// </summary>
        public virtual extern void add__OnSynchronizedChanged(IControlItemBooleanEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemBooleanEvents__OnSynchronizedChangedEventHandler h);
    }

    public partial class ControlItemFloatClass
    {
        /// <summary>
        /// ControlItemFloatClass has eleven pairs: the seven common ones plus measured value,
        /// logical limits, _OnHysteresisChanged and _OnSensitivityChanged. The last two are named
        /// with the same double underscore as _OnSynchronizedChanged.
        /// </summary>
        public virtual extern void add_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemFloatEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemFloatEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemFloatEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemFloatEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemFloatEvents_OnTargetValueChangedEventHandler h);
        /// <summary>
        /// OnMeasuredValueChanged is a third value pair next to value and target value. Only
        /// ControlItemFloatClass, ControlItemFloatPairClass and ControlItemFloatPairExClass have
        /// it.
        /// </summary>
        public virtual extern void add_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        public virtual extern void remove_OnMeasuredValueChanged(IControlItemFloatEvents_OnMeasuredValueChangedEventHandler h);
        /// <summary>
        /// OnLogicalLimitsChanged appears in the float, float pair, float pair Ex and integer
        /// control items, but not in the boolean one.
        /// </summary>
        public virtual extern void add_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void remove_OnLogicalLimitsChanged(IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void add__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void remove__OnHysteresisChanged(IControlItemFloatEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void add_OnError(IControlItemFloatEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemFloatEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemFloatEvents__OnSynchronizedChangedEventHandler h);
        /// <summary>
        /// _OnSensitivityChanged and _OnHysteresisChanged are found only in the float, float pair
        /// and float pair Ex control item classes.
        /// </summary>
        public virtual extern void add__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
        public virtual extern void remove__OnSensitivityChanged(IControlItemFloatEvents__OnSensitivityChangedEventHandler h);
    }

    public partial class ControlItemFloatPairClass
    {
        /// <summary>
        /// The same eleven events in the same order as ControlItemFloatClass, but every handler
        /// type comes from IControlItemFloatPairEvents, so a float control item's delegates cannot
        /// be passed here.
        /// </summary>
        public virtual extern void add_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler h);
        public virtual extern void remove_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler h);
        public virtual extern void add_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void remove_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void add__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void remove__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void add_OnError(IControlItemFloatPairEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemFloatPairEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void add__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler h);
        public virtual extern void remove__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler h);
    }

    public partial class ControlItemFloatPairExClass
    {
        /// <summary>
        /// ControlItemFloatPairExClass takes exactly the IControlItemFloatPairEvents handler types
        /// of ControlItemFloatPairClass, for the same eleven events. One delegate object can
        /// therefore be subscribed on an object of either class.
        /// </summary>
        public virtual extern void add_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler h);
        public virtual extern void remove_OnFinished(IControlItemFloatPairEvents_OnFinishedEventHandler h);
        public virtual extern void add_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(IControlItemFloatPairEvents_OnControllableChangedEventHandler h);
        public virtual extern void add_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler h);
        public virtual extern void remove_OnAbortableChanged(IControlItemFloatPairEvents_OnAbortableChangedEventHandler h);
        public virtual extern void add_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IControlItemFloatPairEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void remove_OnTargetValueChanged(IControlItemFloatPairEvents_OnTargetValueChangedEventHandler h);
        public virtual extern void add_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler h);
        public virtual extern void remove_OnMeasuredValueChanged(IControlItemFloatPairEvents_OnMeasuredValueChangedEventHandler h);
        public virtual extern void add_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void remove_OnLogicalLimitsChanged(IControlItemFloatPairEvents_OnLogicalLimitsChangedEventHandler h);
        public virtual extern void add__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void remove__OnHysteresisChanged(IControlItemFloatPairEvents__OnHysteresisChangedEventHandler h);
        public virtual extern void add_OnError(IControlItemFloatPairEvents_OnErrorEventHandler h);
        public virtual extern void remove_OnError(IControlItemFloatPairEvents_OnErrorEventHandler h);
        public virtual extern void add__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void remove__OnSynchronizedChanged(IControlItemFloatPairEvents__OnSynchronizedChangedEventHandler h);
        public virtual extern void add__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler h);
        public virtual extern void remove__OnSensitivityChanged(IControlItemFloatPairEvents__OnSensitivityChangedEventHandler h);
    }

    public partial class ControlItemIntegerClass
    {
        /// <summary>
        /// Unlike every other class here, ControlItemIntegerClass declares extern events rather
        /// than add_ and remove_ methods, so callers subscribe with += and -=, and C# does not let
        /// them call the accessors by name. Its eight events are the seven common ones plus
        /// OnLogicalLimitsChanged; it has no measured value, hysteresis or sensitivity event.
        /// </summary>
        public virtual extern event IControlItemIntegerEvents_OnFinishedEventHandler OnFinished;
        public virtual extern event IControlItemIntegerEvents_OnControllableChangedEventHandler OnControllableChanged;
        public virtual extern event IControlItemIntegerEvents_OnAbortableChangedEventHandler OnAbortableChanged;
        public virtual extern event IControlItemIntegerEvents_OnValueChangedEventHandler OnValueChanged;
        public virtual extern event IControlItemIntegerEvents_OnTargetValueChangedEventHandler OnTargetValueChanged;
        public virtual extern event IControlItemIntegerEvents_OnLogicalLimitsChangedEventHandler OnLogicalLimitsChanged;
        public virtual extern event IControlItemIntegerEvents_OnErrorEventHandler OnError;
        /// <summary>
        /// The event's own name starts with an underscore, so it is subscribed as
        /// item._OnSynchronizedChanged += handler, with a handler of the type
        /// IControlItemIntegerEvents__OnSynchronizedChangedEventHandler.
        /// </summary>
        public virtual extern event IControlItemIntegerEvents__OnSynchronizedChangedEventHandler _OnSynchronizedChanged;
    }

    public partial class HintClass
    {
        /// <summary>
        /// HintClass has a single pair. MultiHintClass below has its own OnMultiHintChanged with a
        /// separate handler type, so a hint handler does not fit it.
        /// </summary>
        public virtual extern void add_OnHintChanged(IHintEvents_OnHintChangedEventHandler h);
        public virtual extern void remove_OnHintChanged(IHintEvents_OnHintChangedEventHandler h);
    }

    public partial class InterfaceListClass
    {
        /// <summary>
        /// Two pairs, list changed and controllable changed.
        /// IInterfaceListEvents_OnControllableChangedEventHandler is a delegate type of its own,
        /// distinct from the OnControllableChanged handler types of the control item classes.
        /// </summary>
        public virtual extern void add_OnListChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler h);
        public virtual extern void remove_OnListChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnListChangedEventHandler h);
        public virtual extern void add_OnControllableChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler h);
        public virtual extern void remove_OnControllableChanged(Rendario.XT.Common.gen.IInterfaceListEvents_OnControllableChangedEventHandler h);
    }

    public partial class ParameterFloatPairClass
    {
        /// <summary>
        /// ParameterFloatPairClass matches ParameterFloatClass event for event, with value, limits
        /// and accessibility, but uses IParameterFloatPairEvents handler types.
        /// </summary>
        public virtual extern void add_OnValueChanged(IParameterFloatPairEvents_OnValueChangedEventHandler h);
        public virtual extern void remove_OnValueChanged(IParameterFloatPairEvents_OnValueChangedEventHandler h);
        public virtual extern void add_OnLimitsChanged(IParameterFloatPairEvents_OnLimitsChangedEventHandler h);
        public virtual extern void remove_OnLimitsChanged(IParameterFloatPairEvents_OnLimitsChangedEventHandler h);
        public virtual extern void add_OnAccessibleChanged(IParameterFloatPairEvents_OnAccessibleChangedEventHandler h);
        public virtual extern void remove_OnAccessibleChanged(IParameterFloatPairEvents_OnAccessibleChangedEventHandler h);
    }

    public partial class MultiHintClass
    {
        /// <summary>
        /// One pair only, taking IMultiHintEvents_OnMultiHintChangedEventHandler. Unlike HintClass,
        /// its event is named OnMultiHintChanged.
        /// </summary>
        public virtual extern void add_OnMultiHintChanged(IMultiHintEvents_OnMultiHintChangedEventHandler h);
        public virtual extern void remove_OnMultiHintChanged(IMultiHintEvents_OnMultiHintChangedEventHandler h);
    }
}
