/*
 * Imports the vtable COM interface of a turbo pump. Besides the state enum, it reports speed as an
 * int percentage and standby, fan and speed-ready as out booleans, and it lets the caller ask
 * whether a given feature is present.
 */
using System;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    // interface IVacuumTurboPump
    [ComImport, Guid("BF934FB9-C083-4BDD-A250-E226FB698C45"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IVacuumTurboPump
    {

        #region Methods and properties
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetState(out VacuumTurboPumpState pState);

        /// <summary>
        /// The percentage is passed through as the COM object reports it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpeedPercentage(out int plSpdPercentage);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetStandByMode(out bool pbStandBy);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetFanIsOn(out bool pbFan);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void GetSpeedReady(out bool pbSpdReady);

        /// <summary>
        /// Takes the feature to ask about and returns the answer in pbHas, not as a return value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void HasFeature([In] VacuumTurboFeatures aFeature, out bool pbHas);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        VacuumDeviceColor GetDeviceColor();


        #endregion
    };
}
