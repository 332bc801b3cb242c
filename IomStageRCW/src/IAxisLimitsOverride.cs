using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace IomStageRCW
{
    /// <summary>
    /// IUnknown-based interface, so member order sets the vtable slots and must not change.
    /// AddPositionLimit returns a cookie through pOverrideCookie. RemovePositionLimit takes that
    /// cookie with the axis, so callers must keep it for as long as the override should last.
    /// GetPositionRanges returns two SafeArrays: client names as BSTRs and ranges as records. The
    /// documentation pairs each range with a client name, so the arrays are read side by side at
    /// the same index.
    /// </summary>
    [Guid("0993BE1C-3D4D-453F-A769-5533CB86B2E0")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport]
    public interface IAxisLimitsOverride
    {
        /// <summary>
        /// Adds a position limit specified by the axis flag, position limits override structure, and cookie reference parameters.
        /// </summary>
        /// <param name="axis">&lt;c&gt;[in]&lt;/c&gt; &lt;see cref="enStageAxis"/>: Specifies the stage axis flag that you
        /// want to use to add a position limit override.</param>
        /// <param name="newLimits">&lt;c&gt;[in]&lt;/c&gt; &lt;see cref="LimitsOverrideEntry"/>:
        /// Specifies the &lt;see cref="LimitsOverrideEntry"/> structure to
        /// add.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void AddPositionLimit([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis, [In] LimitsOverrideEntry newLimits, [Out] out int pOverrideCookie);

        /// <summary>
        /// Removes the assigned position limits specified by the axis flag and cookie reference value.
        /// </summary>
        /// <param name="axis">&lt;c&gt;[in]&lt;/c&gt; &lt;see cref="enStageAxis"/>: 
        /// Specifies the stage axis flag that you want to remove.</param>
        /// <param name="overrideCookie">&lt;c&gt;[in]&lt;/c&gt; <see cref="int"/>:
        /// Specifies the cookie identifier value to the ovveride structure that you want to
        /// remove.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void RemovePositionLimit([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis, [In] int overrideCookie);

        /// <summary>
        /// Retrieves the stage axis position range and client name information for the assigned stage axis flag.
        /// </summary>
        /// <param name="axis">&lt;c&gt;[in]&lt;/c&gt; &lt;see cref="enStageAxis"/>:
        /// Specifies the stage axis flag for which you want to retrieve information.</param>
        /// <param name="pClientNames">&lt;c&gt;[out]&lt;/c&gt; <see cref="string"/> SafeArray:
        /// Receives the client name descriptors associated with each position range encoded in the
        /// current axis descriptor.</param>
        /// <param name="pOverrideRanges">&lt;c&gt;[out]&lt;/c&gt; <see cref="Range"/> SafeArray:
        /// Receives a <see cref="Range"/> structures containing each lower and upper position
        /// value assigned to the current axis associated with a valid client name.</param>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void GetPositionRanges([ComAliasName("IomStageRCW.enStageAxis"), In] enStageAxis axis,[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_BSTR)] out string[] pClientNames,[Out, MarshalAs(UnmanagedType.SafeArray, SafeArraySubType=VarEnum.VT_RECORD)] out Range[] pOverrideRanges);
    }
}
