/*
 * Declares a COM interface with one callback that receives an int. With no InterfaceType attribute
 * it is treated as dual.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FDispatchable), Guid("AEDD359A-3B19-459D-A70F-5193BB326054")]
    public interface IParameterTableEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnOutputValueChanged([In] int newValue);
    }
}
