/*
 * Wraps a COM coclass: ComImport with its Guid lets the runtime create the COM object, and the
 * extern members have no managed body, so every call is forwarded to that object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    /// <summary>
    /// COM Class control IOM Axis limit interface.
    /// </summary>
    [Guid("0489435D-2DAA-4D8D-A0F3-EDE5F4A065DE")]
    [ComImport]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces(typeof(IomStageRCW.IAxisLimitsEvents))]
    public partial class AxisLimitsClass : IAxisLimits, AxisLimits, IAxisLimitsEvents_Event
    {
        /// <summary>
        /// Returns the jog velocity Range for one axis, passed in as the enum value.
        /// </summary>
        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern Range get_JogVelocityLimits([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis);

        [SpecialName, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern Range get_MoveVelocityLimits([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis);
    }
}
