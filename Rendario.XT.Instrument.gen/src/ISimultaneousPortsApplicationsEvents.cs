/*
 * Declares a dispatch sink with one argument-less event (DispId 1) and its handler delegate;
 * handlers learn only that gas applications changed and must query for the new state.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComVisible(false)]
    public delegate void ISimultaneousPortsApplicationsEvents_OnGasApplicationsChangedEventHandler();

    [TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("E6D8461A-8E48-4B30-8E15-FB639D699C30"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISimultaneousPortsApplicationsEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        void OnGasApplicationsChanged();
    }
}
