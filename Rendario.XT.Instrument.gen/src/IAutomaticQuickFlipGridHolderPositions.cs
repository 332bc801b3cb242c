namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Interface for automatic Quick-Flip.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("D3F56E2C-FF65-486C-A714-10794E9B4C1B")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(256)))]
public interface IAutomaticQuickFlipGridHolderPositions
{

    /// <summary>
    /// Returns the position of the specified grid holder.
    /// </summary>
    /// <param name="gridHolderName">
    /// The name of the grid holder
    /// </param>
    /// <result>
    /// The position of the grid holder
    /// </result>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    Position GetPosition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridHolderName, [System.Runtime.InteropServices.InAttribute()] AutomaticQuickFlipGridHolderPositionType positionType);

    /// <summary>
    /// Sets the position of the specified grid holder.
    /// </summary>
    /// <param name="gridHolderName">
    /// The name of the grid holder
    /// </param>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void SetPosition([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string gridHolderName, [System.Runtime.InteropServices.InAttribute()] AutomaticQuickFlipGridHolderPositionType positionType, [System.Runtime.InteropServices.InAttribute()] Position Value);
}
