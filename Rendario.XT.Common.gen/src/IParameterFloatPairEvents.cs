/*
 * IDispatch events for a float-pair parameter. Value and limit events each send both components at
 * once, and each event has a managed delegate of the same shape.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E83D52A4-A29D-4B56-8397-7E866EA190A0"), ComImport, InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible)]
    public interface IParameterFloatPairEvents
    {
        /// <summary>
        /// X and Y arrive in one call, so a handler always receives a matching pair.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnValueChanged([In] double newValueX, [In] double newValueY);
        /// <summary>
        /// Argument order is minimum X, maximum X, minimum Y, maximum Y, the same as
        /// IParameterFloatPair.Limits.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnLimitsChanged([In] double MinValueX, [In] double MaxValueX, [In] double MinValueY, [In] double MaxValueY);
        /// <summary>
        /// DispId 10 matches the access-change event of the other parameter event interfaces.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        void OnAccessibleChanged([In] enAccessType AccessType);
    }

    [ComVisible(false)]
    public delegate void IParameterFloatPairEvents_OnAccessibleChangedEventHandler([In] enAccessType AccessType);

    [ComVisible(false)]
    public delegate void IParameterFloatPairEvents_OnLimitsChangedEventHandler([In] double MinValueX, [In] double MaxValueX, [In] double MinValueY, [In] double MaxValueY);

    [ComVisible(false)]
    public delegate void IParameterFloatPairEvents_OnValueChangedEventHandler([In] double newValueX, [In] double newValueY);
}
