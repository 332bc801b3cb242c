/*
 * Declares the IUnknown-based COM interface for per-axis velocity range queries; calls bind
 * through the vtable, so the two methods must stay in this order.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    [Guid("B6C17B0E-B18B-49F6-9602-211F1E95DD7F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [ComImport]
    public interface IAxisLimits
    {
        /// <summary>
        /// Each returns a Range for the given axis.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Range get_JogVelocityLimits([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis);
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        Range get_MoveVelocityLimits([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis);

    }
}
