/*
 * Declares the dispatch-only callbacks the COM server raises about grid holders. After it, the
 * file declares one managed delegate per callback for subscribing. Three callbacks carry no data
 * and only signal that the holders, their states or their controllability info changed. A listener
 * then reads what it needs, for example through GetGridHolderState or
 * GetGridHolderControllabilityInfo. The other two callbacks report the action state and the
 * progress of a flip started through FlipGridHoldersToState.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Grid Holder Control Interface for automatic Quick-Flip.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("9D4B52AF-5EB6-48D4-A28A-E7D89CBCCB3F")]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(4096)))]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
public interface IAutomaticQuickFlipGridHolderControlEvents
{

    /// <summary>
    /// DispIds 117 to 121 are the numbers the sender dispatches on. Renumbering them would stop
    /// these calls from reaching the sink.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(117)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnGridHoldersChanged();

    /// <summary>
    /// Carries no argument, so the new holder states have to be queried after the event arrives.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(118)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnGridHoldersStatesChanged();

    /// <summary>
    /// Carries no argument either. The changed information has to be fetched, for example with
    /// GetGridHolderControllabilityInfo for the state of interest.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(119)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnGridHoldersControllabilityInfoChanged();

    /// <summary>
    /// The flip action's state uses the shared enActionState enum from Rendario.XT.Common.gen. The
    /// matching delegate below takes the same parameter type.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(120)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFlipGridHoldersToStateActionStateChanged([System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enActionState enValue);

    /// <summary>
    /// Progress arrives as a plain int named lPercentage. The interface itself places no range on
    /// it.
    /// </summary>
    [System.Runtime.InteropServices.DispIdAttribute(121)]
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void OnFlipGridHoldersToStateProgressChanged([System.Runtime.InteropServices.InAttribute()] int lPercentage);
}

/// <summary>
/// Handler for the <see cref="OnGridHoldersChanged" /> event.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersChangedEventHandler();

/// <summary>
/// Handler for the <see cref="OnGridHoldersStatesChanged" /> event.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersStatesChangedEventHandler();

/// <summary>
/// Handler for the <see cref="OnGridHoldersControllabilityInfoChanged" /> event.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipGridHolderControlEvents_OnGridHoldersControllabilityInfoChangedEventHandler();

/// <summary>
/// Handler for the <see cref="OnFlipGridHoldersToStateActionStateChanged" /> event.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateActionStateChangedEventHandler([System.Runtime.InteropServices.InAttribute()] Rendario.XT.Common.gen.enActionState enValue);

/// <summary>
/// Handler for the <see cref="OnFlipGridHoldersToStateProgressChanged" /> event.
/// </summary>
[System.Runtime.InteropServices.ComVisible(false)]
public delegate void IAutomaticQuickFlipGridHolderControlEvents_OnFlipGridHoldersToStateProgressChangedEventHandler([System.Runtime.InteropServices.InAttribute()] int lPercentage);
