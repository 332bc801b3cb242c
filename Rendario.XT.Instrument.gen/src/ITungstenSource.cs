/*
 * Extends ISource with one argument-less COM call, InstalledNew, which is dispatched at DispId 5
 * and carried out by the COM object.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("3713C565-2683-42A6-A464-B8E516816F9E"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface ITungstenSource : ISource
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void InstalledNew();
    }
}
