/*
 * Declares a dual COM interface with one command that requests an enELensMode state; an omitted
 * CallType becomes default(enCallType).
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("C892B751-88E8-4679-BFF1-ACE8BB8BE57A")]
    [ComImport()]
    public interface IElectronBeamLensModeControl
    {
        /// <summary>
        /// A failing HRESULT is thrown as an exception.
        /// </summary>
        [DispId(1)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetTargetValue([In] enELensMode State, [In] enCallType CallType = default(enCallType));
    }
}
