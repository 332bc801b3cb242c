/*
 * Declares a dual COM interface with one command that requests an enEBeamMode state; leaving out
 * CallType passes default(enCallType).
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("9F9D7216-7E9D-4EC9-A1EF-845BD2BBE271")]
    [ComImport()]
    public interface IElectronBeamBeamModeControl
    {
        /// <summary>
        /// A failing HRESULT is thrown as an exception.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTargetValue([In] enEBeamMode State, [In] enCallType CallType = default(enCallType));
    }
}
