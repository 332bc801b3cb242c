namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Interface for automatic Quick-Flip.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("4BFD4974-5CAC-4E14-A711-3690E82A6B84")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(256)))]
public interface IAutomaticQuickFlipGridHolderControl
{

    /// <summary>
    /// Returns the state of the specified grid holder.
    /// </summary>
    /// <param name="gridHolderID">
    /// The name of the grid holder, corresponds to <see cref="IAutomaticQuickFlipGridHolderControlEvents_OnValueChangedEventHandler" />
    /// </param>
    /// <result>
    /// The state of the grid holder
    /// </result>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    enAutomaticQuickFlipHolderState GetGridHolderState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridHolderID);

    /// <summary>
    /// Fetches the grid count for the specified grid holder.
    /// </summary>
    /// <param name="gridHolderID">
    /// The name of the grid holder, corresponds to <see cref="IAutomaticQuickFlipGridHolderControlEvents_OnValueChangedEventHandler" />
    /// </param>
    /// <result>
    /// The number of grids on that holder
    /// </result>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    int GetGridCount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridHolderID);

    /// <summary>
    /// Sets a new state for a grid holder.
    /// </summary>
    /// <param name="gridHolderID">
    /// The name of the grid holder, corresponds to <see cref="IAutomaticQuickFlipGridHolderControlEvents_OnValueChangedEventHandler" />
    /// </param>
    /// <param name="gridHolderState">
    /// The new state of the specified grid holder
    /// </param>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetGridHolderState([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridHolderID, [System.Runtime.InteropServices.InAttribute()] enAutomaticQuickFlipHolderState gridHolderState);

    /// <summary>
    /// Returns information about what items can be changed for the specified controllability state.
    /// </summary>
    /// <param name="gridHolderState">
    /// Grid holder state describing which controllability is actually needed.
    /// </param>
    /// <result>
    /// Contains information about if items can be changed in that particular state.
    /// </result>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    AutomaticQuickFlipGridHolderControllabilityInfo GetGridHolderControllabilityInfo([System.Runtime.InteropServices.InAttribute()] AutomaticQuickFlipGridHolderState gridHolderState);

    /// <summary>
    /// The states go in as an array whose element type differs from the
    /// enAutomaticQuickFlipHolderState used elsewhere in this interface. The bool is the only
    /// option here; IAutomaticQuickFlipGridHolderControl2 replaces it with an IFlipParameters
    /// object. Because the interface binds by vtable slot, this method must stay between
    /// GetGridHolderControllabilityInfo and AbortFlipAction.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void FlipGridHoldersToState(AutomaticQuickFlipGridHolderState[] targetStates, bool safe);

    /// <summary>
    /// Aborts sample flipping.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void AbortFlipAction();
}
