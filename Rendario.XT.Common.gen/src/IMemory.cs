/*
 * Vtable-bound COM interface with a parameterless Reset call and an integer Mode that can be read
 * and written.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("7A8BB501-7613-4CB9-8387-491EC8FE2FFE"), TypeLibType(TypeLibTypeFlags.FDual)]
    public interface IMemory
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Reset();
        /// <summary>
        /// The Mode accessors occupy the vtable slots after Reset, getter first and then setter, so
        /// member order must be kept.
        /// </summary>
        [DispId(0x60010001)]
        int Mode { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] [param: In] set; }
    }
}
