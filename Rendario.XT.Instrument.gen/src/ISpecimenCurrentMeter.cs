/*
 * Gives read-only access to two objects of a specimen current meter: a float control item for its
 * value and a boolean parameter for its validity.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("448A5DAB-F7AD-4CAB-9AF8-665337A5D39F"), ComImport, TypeLibType(0x1040)]
    public interface ISpecimenCurrentMeter
    {
        /// <summary>
        /// The getter returns a COM interface pointer wrapped as an object, so the reading comes
        /// from that object rather than as a plain number.
        /// </summary>
        [DispId(1)]
        ControlItemFloat Value { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)][return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(2)]
        ParameterBoolean IsValid { [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
