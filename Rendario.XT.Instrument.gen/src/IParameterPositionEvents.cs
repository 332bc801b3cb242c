/*
 * Declares a dispatch-only event interface for a position parameter. OnValueChanged carries no
 * data, so a handler learns only that the value changed. OnAccessibleChanged reports an
 * enAccessType from Rendario.XT.Common.gen, which is aliased here as Enumerations.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Enumerations=Rendario.XT.Common.gen;
namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("7051A98D-6EA2-4702-9ECF-EB2BEE513C02")]
    [TypeLibType(4096)]
    [InterfaceType(2)]
    public interface IParameterPositionEvents
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void OnValueChanged();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        void OnAccessibleChanged([In] Enumerations.enAccessType AccessType);
    }

    /// <summary>
    /// Hidden from COM; it takes the same Enumerations.enAccessType argument as
    /// OnAccessibleChanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterPositionEvents_OnAccessibleChangedEventHandler([In] Enumerations.enAccessType AccessType);
    /// <summary>
    /// Parameterless to match OnValueChanged, so a handler of this type gets no new value with the
    /// notification.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterPositionEvents_OnValueChangedEventHandler();
}
