#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) hides the delegate from COM, so it is usable only from managed code.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    /// <summary>
    /// Takes one enLoadlockExternalExchange per call, like the matching events interface method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] enLoadlockExternalExchange State);
    /// <summary>
    /// No arguments, matching OnFinished; any final state must come from an earlier OnValueChanged
    /// handler.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnFinishedEventHandler();
    /// <summary>
    /// The int is an HRESULT, because UnmanagedType.Error matches the marshalling on the events
    /// interface method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore results from prefixing the underscore-led member name
    /// _OnSynchronizedChanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemExternalTransferStateEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] int Value);
}
