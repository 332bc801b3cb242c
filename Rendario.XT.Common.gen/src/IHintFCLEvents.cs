/*
 * IDispatch event interface for hint changes that carries only two integers, an event ID and a
 * data word, in place of the module ID and parameters.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("351F0F1C-347C-48F1-B3E2-2989E2698C83"), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IHintFCLEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnHintChanged(int nEventID, int nData);
    }
}
