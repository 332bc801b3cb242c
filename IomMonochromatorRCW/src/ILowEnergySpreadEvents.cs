/*
 * Declares the callback interface a native object calls when its state changes, and a matching
 * delegate type for managed handlers of that callback.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomMonochromatorRCW
{
    /// <summary>
    /// Not exposed to COM; its signature mirrors StateChanged below.
    /// </summary>
    [ComVisible(false)]
    public delegate void ILowEnergySpreadEvents_StateChangedEventHandler([In] enLowEnergySpreadState State);

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [Guid("4BF73A76-CE1E-4E9C-8C44-6B56BCA508D5")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation | TypeLibTypeFlags.FNonExtensible)]
    public interface ILowEnergySpreadEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void StateChanged([In] enLowEnergySpreadState State);
    }
}
