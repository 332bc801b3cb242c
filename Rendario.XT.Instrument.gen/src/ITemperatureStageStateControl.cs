/*
 * Declares the COM interface for requesting a new target enTemperatureStageState.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("F0797A06-F957-4F50-B661-99371EBD6A7C")]
    [ComImport]
    public interface ITemperatureStageStateControl
    {
        /// <summary>
        /// An omitted CallType becomes default(enCallType), the enum's zero value, sent as a 32-bit
        /// integer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTargetValue([In][MarshalAs(UnmanagedType.I4)] enTemperatureStageState State, [In][Optional][DefaultParameterValue(default(Rendario.XT.Common.gen.enCallType))][MarshalAs(UnmanagedType.I4)] Rendario.XT.Common.gen.enCallType CallType);
    }
}
