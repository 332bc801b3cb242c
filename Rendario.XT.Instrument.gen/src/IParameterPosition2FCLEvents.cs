/*
 * Declares a dispatch-only event interface with a value-change callback and an access-change
 * callback. Each passes two plain ints, an event ID and data, and no delegate types are declared
 * for them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("73CF0D84-5128-43A8-AD31-EF9092E58474")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterPosition2FCLEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged(int nEventID, int nData);
        /// <summary>
        /// Uses DispId 10, as OnAccessibleChanged does in IParameterPositionEvents, but passes two
        /// ints instead of an enAccessType.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void OnAccessibleChanged(int nEventID, int nData);
    }
}
