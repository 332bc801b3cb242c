/*
 * Declares a dual COM interface with one command that requests an enBeamAngleTypeForCP2 state;
 * callers that leave out CallType pass default(enCallType), the enum's zero value.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("0C863B3D-166C-48BA-9A62-B66AA8B86AA1")]
    [ComImport()]
    public interface IElectronBeamAngleTypeForCP2Control
    {
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTargetValue([In] enBeamAngleTypeForCP2 State, [In] enCallType CallType = default(enCallType));
    }
}
