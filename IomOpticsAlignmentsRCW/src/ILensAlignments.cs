/*
 * Declares an IUnknown-based COM interface whose raw output value can be read and written and
 * whose minimum and maximum can only be read; the runtime implements every accessor, so
 * declaration order fixes each vtable slot.
 */
namespace IomOpticsAlignmentsRCW
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("DC1BE31E-1542-41BA-848D-50C8899BE6CB")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ILensAlignments
    {
		[DispId(0x6001_0000)]
        double RawOutputValue { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
		
		[DispId(0x6001_0002)]
        double MinimumRawOutputValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		
		[DispId(0x6001_0003)]
        double MaximumRawOutputValue { [MethodImpl(MethodImplOptions.InternalCall)] get; }
		
    }
}
