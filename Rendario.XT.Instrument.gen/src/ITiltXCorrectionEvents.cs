/*
 * Dispatch-only event interface that the COM source calls by DispId 912; a sink must keep that
 * DispId or it will not be reached.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("194F67BB-EA6D-427B-AD12-AB863EF5CDA7"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITiltXCorrectionEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(912)]
        void OnTiltXCorrectionParamsChanged();
    }
}
