using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    /// <summary>
    /// Event sink for axis limits.
    /// </summary>
    [Guid("28665D60-C3C0-43D5-9A73-5E3A88439D79"), TypeLibType(TypeLibTypeFlags.FOleAutomation), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IAxisLimitsEvents
    {
		/// <summary>
        /// Occurs when the position limits change for an axis.
        /// </summary>
        /// &lt;param name="axis">&lt;see cref="enStageAxis"/>
        /// The axis whose limits have changed.
        /// &lt;/param>
        /// &lt;param name="newLimits">&lt;see cref="Range"/>
        /// The new limits.
        /// &lt;/param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void PositionLimitsChanged([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis, [In] Range newLimits);
    }

}
