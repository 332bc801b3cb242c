#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) hides the delegate from COM clients.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    /// <summary>
    /// One enFegStateMachineState per call, matching the events interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.In] enFegStateMachineState State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.In] enFegStateMachineState State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] enFegStateMachineState State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] enFegStateMachineState State);
    /// <summary>
    /// No arguments, like OnFinished; handlers needing the state must keep it from earlier value
    /// events.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnFinishedEventHandler();
    /// <summary>
    /// UnmanagedType.Error matches the events interface, so the int holds an HRESULT.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore comes from prefixing the underscore-led member _OnSynchronizedChanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegStateMachineEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] int Value);
}
