/*
 * Declares the COM interface for requesting a new target humidity preference state.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("B4ACB22A-08D7-4D07-AC07-5C37527C5B36")]
    [ComImport]
    public interface ITemperatureStageHumidityStateControl
    {
        /// <summary>
        /// When CallType is omitted, the compiler passes default(enCallType), the enum's zero
        /// value, as a 32-bit integer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTargetValue([In][MarshalAs(UnmanagedType.I4)] enHumidityPreferenceState State, [In][Optional][DefaultParameterValue(default(Rendario.XT.Common.gen.enCallType))][MarshalAs(UnmanagedType.I4)] Rendario.XT.Common.gen.enCallType CallType);
    }
}
