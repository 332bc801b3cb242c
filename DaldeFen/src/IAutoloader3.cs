/*
 * Declares the autoloader command interfaces as IUnknown-based COM interfaces, plus the
 * coAutoloader3_1Class members that reach its sub-objects. IAutoloader3_1 does not inherit
 * IAutoloader3. Instead it restates the same fifteen members in the same order and appends three
 * properties, because the declaration order of an IUnknown-based interface fixes each member's
 * vtable slot. Adding, removing or reordering members shifts every later slot and misroutes calls.
 * The sub-object properties return the combined coclass interfaces, so their events can be
 * subscribed on the returned reference.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using RenleFen;

namespace DaldeFen
{
    /// <summary>
    /// The autoloader commands as the third interface version has them; the classes that carry it
    /// implement these with their public members.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoloader3
    {
        /// <summary>
        /// ComAliasName only records the type library alias of the enum; it does not change how the
        /// value is passed.
        /// </summary>
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        enCassetteSlotState GetSlotState([In] int slot);
        void LoadCartridge([In] int fromSlot);
        void UnloadCartridge();
        void PerformCassetteInventory();
        void BufferCycle();
        void ForceRefill();
        bool DewarsAreBusyFilling();
        int GetDewarsRemainingTime();
        /// <summary>
        /// Gives two results, the bool return and the status written to pState, so the caller must
        /// supply an out variable.
        /// </summary>
        bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        void DockCassette();
        void UndockCassette();
        [return: MarshalAs(UnmanagedType.Interface)]
        PressureMeasurementResult MeasurePressure();
        /// <summary>
        /// The BSTR the server returns is turned into a .NET string by the marshaller.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        void Initialize();
    }

    /// <summary>
    /// Version 3_1 adds the sub-objects a client reaches from the autoloader: the sample manager,
    /// the autoloader vacuum and the measurements.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAutoloader3_1
    {
        [return: ComAliasName("DaldeFen.enCassetteSlotState")]
        enCassetteSlotState GetSlotState([In] int slot);
        void LoadCartridge([In] int fromSlot);
        void UnloadCartridge();
        void PerformCassetteInventory();
        void BufferCycle();
        void ForceRefill();
        bool DewarsAreBusyFilling();
        int GetDewarsRemainingTime();
        bool GetDockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        bool GetUndockCassetteState([ComAliasName("DaldeFen.enAutoloaderFeatureStatus")] out enAutoloaderFeatureStatus pState);
        void DockCassette();
        void UndockCassette();
        [return: MarshalAs(UnmanagedType.Interface)]
        PressureMeasurementResult MeasurePressure();
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProgressString([In] [ComAliasName("DaldeFen.enStatusDetails")] enStatusDetails detailesId);
        void Initialize();

        /// <summary>
        /// Typed as coSampleManager3_1, so the returned object exposes both ISampleManager3_1 and
        /// the ISampleManagerEvents2 events.
        /// </summary>
        coSampleManager3_1 SampleManager { [return: MarshalAs(UnmanagedType.Interface)] get; }

        coAutoloaderVacuum2 AutoloaderVacuum { [return: MarshalAs(UnmanagedType.Interface)] get; }

        IAutoloaderMeasurements AutoloaderMeasurements { [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public partial class coAutoloader3_1Class
    {
        /// <summary>
        /// extern with InternalCall means there is no managed body; the runtime forwards each get
        /// to the COM object.
        /// </summary>
        public virtual extern coSampleManager3_1 SampleManager { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern coAutoloaderVacuum2 AutoloaderVacuum { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }

        public virtual extern IAutoloaderMeasurements AutoloaderMeasurements { [MethodImpl(MethodImplOptions.InternalCall)][return: MarshalAs(UnmanagedType.Interface)] get; }
    }
}
