/*
 * Declares the dispatch-only sink for four argument-free settings change notifications, with
 * dispatch ids 1 to 4 in declaration order, plus one parameterless delegate per notification.
 * Because the COM side calls through IDispatch, the ids decide which method runs, not the method
 * order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(0x1000)]
    [Guid("DC6B9204-95AE-48C1-8F3B-07AF5E918147")]
    [InterfaceType((short)2)]
    [ComImport]
    public interface IColorSemSettingsEvents
    {
        [DispId(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ContextCreationEnabledChanged();

        [DispId(2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ObjectBasedSegmentationEnabledChanged();

        [DispId(3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GrossCountEngineBinningChanged();

        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RawEdsStreamPersistingEnabledChanged();
    }

    /// <summary>
    /// The delegates are declared in a different order from the sink methods. Each one pairs with
    /// the sink method whose name it ends with, not with its position.
    /// </summary>
    [ComVisible(false)]
    public delegate void IColorSemSettingsEvents_ContextCreationEnabledChangedEventHandler();

    [ComVisible(false)]
    public delegate void IColorSemSettingsEvents_GrossCountEngineBinningChangedEventHandler();

    [ComVisible(false)]
    public delegate void IColorSemSettingsEvents_ObjectBasedSegmentationEnabledChangedEventHandler();

    [ComVisible(false)]
    public delegate void IColorSemSettingsEvents_RawEdsStreamPersistingEnabledChangedEventHandler();
}
