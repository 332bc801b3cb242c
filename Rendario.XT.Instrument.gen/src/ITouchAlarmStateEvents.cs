/*
 * Dispatch-only event interface with one callback that carries an enTouchAlarmState. DispId 0
 * makes that callback the default member, and DefaultMember states the same for managed
 * reflection.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [DefaultMember("OnStateChanged"), ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable), Guid("FDB1013A-54D6-4A6C-B94F-80D0EBAA2794"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ITouchAlarmStateEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0)]
        void OnStateChanged([In] enTouchAlarmState State);
    }
}
