#pragma warning disable 1591

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// ComVisible(false) keeps each delegate out of what COM clients can see, so only managed code
    /// subscribes with them.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnControllableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnAbortableChangedEventHandler([global::System.Runtime.InteropServices.In] bool Value);
    /// <summary>
    /// The allowed and disallowed handlers each receive one enDynamicContrastMode value per call,
    /// not a set of states.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnStateAllowedChangedEventHandler([global::System.Runtime.InteropServices.In] enDynamicContrastMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnStateDisallowedChangedEventHandler([global::System.Runtime.InteropServices.In] enDynamicContrastMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnValueChangedEventHandler([global::System.Runtime.InteropServices.In] enDynamicContrastMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnTargetValueChangedEventHandler([global::System.Runtime.InteropServices.In] enDynamicContrastMode State);
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnFinishedEventHandler();
    /// <summary>
    /// UnmanagedType.Error marshals the code as an HRESULT, so the handler gets a plain 32-bit int
    /// and no exception is thrown.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents_OnErrorEventHandler([global::System.Runtime.InteropServices.In][global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Error)] int Error);
    /// <summary>
    /// The double underscore comes from joining the event prefix to a member name that itself
    /// begins with an underscore.
    /// </summary>
    [global::System.Runtime.InteropServices.ComVisible(false)]
    public delegate void IControlItemDynamicContrastModeEvents__OnSynchronizedChangedEventHandler([global::System.Runtime.InteropServices.In] int Value);
}
