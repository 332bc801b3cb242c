#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) keeps each delegate out of what COM clients see.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] double Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] double pValue);
    /// <summary>
    /// A handler of its own, separate from OnValueChanged, so measured and current values can be
    /// handled independently.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnMeasuredValueChangedEventHandler([global::System.Runtime.InteropServices.In] double Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Controllable);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Abortable);
    /// <summary>
    /// Both bounds arrive in one call, Minimum first and then Maximum, so a handler always sees a
    /// matching pair.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnLogicalLimitsChangedEventHandler([global::System.Runtime.InteropServices.In] double Minimum, [global::System.Runtime.InteropServices.In] double Maximum);
    /// <summary>
    /// Takes no arguments; a handler must track values from earlier events if it needs them at
    /// completion.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnFinishedEventHandler();
    /// <summary>
    /// UnmanagedType.Error marshals the code as an HRESULT, delivered as a plain 32-bit int.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore comes from prefixing a member name that itself starts with an
    /// underscore; the same applies to the two handlers below.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents__OnSensitivityChangedEventHandler([global::System.Runtime.InteropServices.In] double Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents__OnHysteresisChangedEventHandler([global::System.Runtime.InteropServices.In] double Value);
    /// <summary>
    /// Synchronization arrives here as a bool flag, whereas the mode items' handlers receive an
    /// int.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFloatEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] bool Synchronized);
}
