/*
 * Declares the COM interface for requesting a new target temperature stage preference state.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System;
namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("9359063B-C91E-48CC-A01A-283C4D912FB5")]
    [ComImport]
    public interface ITemperatureStagePreferenceStateControl
    {
        /// <summary>
        /// If CallType is left out, the compiler supplies default(enCallType), the enum's zero
        /// value, marshaled as a 32-bit integer.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetTargetValue([In][MarshalAs(UnmanagedType.I4)] enTemperatureStagePreferencesState State, [In][Optional][DefaultParameterValue(default(Rendario.XT.Common.gen.enCallType))][MarshalAs(UnmanagedType.I4)] Rendario.XT.Common.gen.enCallType CallType);
    }
}
