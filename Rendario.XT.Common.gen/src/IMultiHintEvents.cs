/*
 * IDispatch event interface with one notification that has no arguments. A handler learns only
 * that some item's hint changed and must call GetHintForItem again.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("462B226E-B5CD-4539-9063-7CB979E83687"), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IMultiHintEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(200)]
        void OnMultiHintChanged();
    }

    /// <summary>
    /// The delegate matches the event's empty signature for managed subscribers.
    /// </summary>
    [ComVisible(false)]
    public delegate void IMultiHintEvents_OnMultiHintChangedEventHandler();
}
