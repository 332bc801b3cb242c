#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) keeps the delegate hidden from COM clients.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    /// <summary>
    /// One enFegForcedStartType per call, matching the events interface method.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] enFegForcedStartType State);
    /// <summary>
    /// No arguments, like OnFinished; any state a handler needs must come from an earlier value
    /// handler.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnFinishedEventHandler();
    /// <summary>
    /// UnmanagedType.Error matches the events interface, so the int holds an HRESULT.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore comes from prefixing the underscore-led member _OnSynchronizedChanged.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemFegForcedStartTypeEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] int Value);
}
