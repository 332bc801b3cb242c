/*
 * Accepts a target enSpecimenShapeType through COM. If a caller leaves out the call type, the enum
 * member with value zero is passed.
 */
namespace Rendario.XT.Instrument.gen
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    [Guid("73E99D74-ED9B-4C68-96C5-4D81AC5EB491"), ComImport, TypeLibType(0x1040)]
    public interface ISpecimenShapeStateControl
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void SetTargetValue([In] enSpecimenShapeType State, [In] Rendario.XT.Common.gen.enCallType CallType = 0);
    }
}
