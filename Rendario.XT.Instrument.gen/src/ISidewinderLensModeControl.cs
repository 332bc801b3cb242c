/*
 * Exposes one command that requests a lens mode. With no InterfaceType attribute the interface is
 * dual, so it can be called by vtable slot or through IDispatch with DispId 1.
 */
namespace Rendario.XT.Instrument.gen
{
    using Rendario.XT.Common.gen;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("C1EF7364-E8DD-4226-ACE6-2642F3DA2ECC"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), ComImport]
    public interface ISidewinderLensModeControl
    {
        /// <summary>
        /// CallType is optional; when omitted, the zero value of enCallType is passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void SetTargetValue([In] enSidewinderLensMode State, [In] enCallType CallType = default(enCallType));
    }
}
