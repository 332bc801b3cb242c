/*
 * Declares a COM object that accepts one request, a target enSlicerControllerState. If a caller
 * leaves out the call type, the enum member with value zero is passed.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("26EFAF65-F887-4D9E-A588-3B91CCFE0FD0"), ComImport, TypeLibType(0x1040)]
    public interface ISlicerStateControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void SetTargetValue([In] enSlicerControllerState State, [In] Rendario.XT.Common.gen.enCallType CallType = 0);
    }
}
