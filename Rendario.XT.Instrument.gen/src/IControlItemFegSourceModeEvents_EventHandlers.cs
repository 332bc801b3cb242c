#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) keeps the delegate out of COM's view.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    /// <summary>
    /// One enFegSourceMode per call, as in the events interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.In] enFegSourceMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.In] enFegSourceMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] enFegSourceMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] enFegSourceMode State);
    /// <summary>
    /// No arguments, like OnFinished; handlers needing state must keep it from earlier calls.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnFinishedEventHandler();
    /// <summary>
    /// UnmanagedType.Error matches the events interface, so the int is an HRESULT.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore comes from prefixing the underscore-led member _OnSynchronizedChanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegSourceModeEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] int Value);
}
