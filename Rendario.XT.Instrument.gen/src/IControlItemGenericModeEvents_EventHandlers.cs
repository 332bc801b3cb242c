#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) keeps the delegate hidden from COM.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    /// <summary>
    /// One enGenericMode per call, as in the events interface.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.In] enGenericMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.In] enGenericMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] enGenericMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] enGenericMode State);
    /// <summary>
    /// No arguments, like OnFinished; handlers needing the state must keep it from earlier events.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnFinishedEventHandler();
    /// <summary>
    /// UnmanagedType.Error matches the events interface, so the int is an HRESULT.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore comes from prefixing the underscore-led member _OnSynchronizedChanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemGenericModeEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] int Value);
}
