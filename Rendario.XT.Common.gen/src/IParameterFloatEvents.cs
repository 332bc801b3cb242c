/*
 * IDispatch events for a floating-point parameter: value change (1), limits change (2) and access
 * change (10). Each event has a matching managed delegate so a handler can be attached to it
 * alone.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), Guid("D4F9F80B-A14D-4FC8-B6BF-0B7F7BC4B6AD"), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IParameterFloatEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged([In] double newValue);
        /// <summary>
        /// Both bounds arrive in one call, so a handler sees the new range whole and never a new
        /// minimum paired with an old maximum.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLimitsChanged([In] double MinValue, [In] double MaxValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void OnAccessibleChanged([In] enAccessType AccessType);
    }

    [ComVisible(false)]
    public delegate void IParameterFloatEvents_OnAccessibleChangedEventHandler([In] enAccessType AccessType);

    [ComVisible(false)]
    public delegate void IParameterFloatEvents_OnLimitsChangedEventHandler([In] double MinValue, [In] double MaxValue);

    /// <summary>
    /// The delegates repeat each event's argument list exactly, since a handler whose parameters
    /// differ cannot be bound to that event.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterFloatEvents_OnValueChangedEventHandler([In] double newValue);
}
