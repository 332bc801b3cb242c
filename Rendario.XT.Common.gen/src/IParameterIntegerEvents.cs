/*
 * IDispatch events for an integer parameter: value change (1), limits change (2) and access change
 * (10). It is shaped like the float events but uses int arguments, and each event has a matching
 * delegate.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("F8290BEC-9FE8-4AE7-AA2F-552026F14928"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IParameterIntegerEvents
    {
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged([In] int newValue);
        /// <summary>
        /// Minimum and maximum arrive together, so a handler sees the complete new range in one
        /// call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        void OnLimitsChanged([In] int MinValue, [In] int MaxValue);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void OnAccessibleChanged([In] enAccessType AccessType);
    }

    /// <summary>
    /// These delegates mirror the three event signatures one to one, and ComVisible(false) keeps
    /// them out of COM exports.
    /// </summary>
    [ComVisible(false)]
    public delegate void IParameterIntegerEvents_OnAccessibleChangedEventHandler([In] enAccessType AccessType);

    [ComVisible(false)]
    public delegate void IParameterIntegerEvents_OnLimitsChangedEventHandler([In] int MinValue, [In] int MaxValue);

    [ComVisible(false)]
    public delegate void IParameterIntegerEvents_OnValueChangedEventHandler([In] int newValue);
}
