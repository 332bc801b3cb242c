/*
 * Gives managed code read-write access to two settings on a COM object, a BulkMoveStrategy and a
 * TargetPositionAfterFlip, each exposed as a property with get and set.
 */
namespace Rendario.XT.Instrument.gen;

/// <summary>
/// The interface is IUnknown-based, so each accessor takes its own vtable slot in declaration
/// order. The get-before-set order and the order of the two properties must stay as they are,
/// because the DispIds do not route these calls.
/// </summary>
[global::System.Runtime.InteropServices.TypeLibTypeAttribute((global::System.Runtime.InteropServices.TypeLibTypeFlags.FOleAutomation))]
[global::System.Runtime.InteropServices.Guid("C65E764D-D276-4C68-B057-1AF8E76F33F2")]
[global::System.Runtime.InteropServices.InterfaceTypeAttribute((global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown))]
[global::System.Runtime.InteropServices.ComImport()]
public interface IFlipParameters
{
    [global::System.Runtime.InteropServices.DispIdAttribute(0x60010000)]
    BulkMoveStrategy BulkMoveStrategy
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.InAttribute()]
        set;
    }

    [global::System.Runtime.InteropServices.DispIdAttribute(0x60010002)]
    TargetPositionAfterFlip TargetPositionAfterFlip
    {
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        get;
        [global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [param: global::System.Runtime.InteropServices.InAttribute()]
        set;
    }
}
