/*
 * Declares the dispatch-only sink through which the COM side signals, without arguments, that the
 * active context changed (dispatch id 1) or that the active engines changed (dispatch id 2). A
 * parameterless delegate is declared for each notification.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [ComImport]
    [Guid("6746A8D9-1552-4DCA-AB25-8781A661A57E")]
    [TypeLibType(4096)]
    [InterfaceType((short)2)]
    public interface IColorSemManagerEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActiveContextChanged();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActiveEnginesChanged();
    }

    [ComVisible(false)]
    public delegate void IColorSemManagerEvents_ActiveContextChangedEventHandler();

    [ComVisible(false)]
    public delegate void IColorSemManagerEvents_ActiveEnginesChangedEventHandler();
}
