/*
 * Extends the dual ISource COM interface with a single runtime-forwarded call, InstalledNew, at
 * DispId 5. Every other member comes from ISource.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    [Guid("dd4ef03e-f222-4a41-ac95-8e355da70df5"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [ComImport]
    public interface ISchottkySource : ISource
    {
        [DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InstalledNew();
    }
}
