/*
 * Adds a flip operation that takes a parameter object. A caller can get an IFlipParameters
 * instance filled with defaults from CreateDefaultFlipParameters, change it, and pass it with the
 * target holder states to FlipGridHoldersToState2. The interface is IUnknown-based, so it is bound
 * by vtable order, and its members must keep their declared order.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// Interface for automatic Quick-Flip.
/// </summary>
[System.Runtime.InteropServices.ComImportAttribute()]
[System.Runtime.InteropServices.GuidAttribute("84543995-4DFD-413F-AAE9-1987C4BEFF45")]
[System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
[System.Runtime.InteropServices.TypeLibTypeAttribute(((System.Runtime.InteropServices.TypeLibTypeFlags)(256)))]
public interface IAutomaticQuickFlipGridHolderControl2
{

    /// <summary>
    /// The target states go in as a managed array with default marshalling, and the parameters go
    /// in as a COM interface pointer. The older FlipGridHoldersToState takes a bool safe flag in
    /// this place; this method takes an IFlipParameters object instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    void FlipGridHoldersToState2(AutomaticQuickFlipGridHolderState[] targetStates, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] IFlipParameters flipParameters);

    /// <summary>
    /// Creates an instance of interface <see cref="IFlipParameters" /> with default values.
    /// </summary>
    /// <result>
    /// Instance of <see cref="IFlipParameters" /> interface.
    /// </result>
    [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
    [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
    IFlipParameters CreateDefaultFlipParameters();
}
