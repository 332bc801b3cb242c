/*
 * IDispatch events for a boolean parameter. DispId 1 carries the new value and DispId 10 reports a
 * change of access type, and the two delegates let managed code subscribe to each.
 */
namespace Rendario.XT.Common.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("01E45105-2B07-4C4E-9FB1-D710F693FC17"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch), TypeLibType(TypeLibTypeFlags.FNonExtensible), ComImport]
    public interface IParameterBooleanEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OnValueChanged([In] bool newValue);
        /// <summary>
        /// The access-change event uses DispId 10 in the boolean, float, float-pair and integer
        /// event interfaces alike.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OnAccessibleChanged([In] enAccessType AccessType);
    }

    [ComVisible(false)]
    public delegate void IParameterBooleanEvents_OnAccessibleChangedEventHandler([In] enAccessType AccessType);

    [ComVisible(false)]
    public delegate void IParameterBooleanEvents_OnValueChangedEventHandler([In] bool newValue);
}
