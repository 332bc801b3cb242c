/*
 * Declares the COM interface for reading a snapshot of the engine's data cube. It covers spectrum
 * counts, spectrum data, net counts, element shares, activation data and shadow data, plus the
 * element list. Most queries come in pairs: a layer form that takes only a byte layerIndex, and a
 * segment form that also takes a uint segmentIndex within that layer. Every array result comes
 * back as a SAFEARRAY that the interop marshaller turns into a managed array of the declared type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace BraroTec.Microanalysis.gen
{
    using BraroTec.Microanalysis;

    /// <summary>
    /// Calls reach the native object by vtable slot, in declaration order after the IUnknown
    /// methods, so members must not be reordered, inserted or removed unless the native side
    /// changes to match.
    /// </summary>
    [ComImport]
    [Guid("D4E8405D-9703-47B2-91FC-3B52F918D48E")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface IQuantEngineDataCubeSnapshot
    {
        /// <summary>
        /// The SafeArraySubType must agree with the managed element type: VT_UI8 pairs with ulong
        /// here, just as VT_UINT pairs with uint, VT_UI1 with byte, VT_INT with int and VT_R4 with
        /// float below.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        ulong[] GetLayerSpectrumCount([In] byte layerIndex);

        [MethodImpl(MethodImplOptions.InternalCall)]
        ulong GetSegmentSpectrumCount([In] byte layerIndex, [In] uint segmentIndex);

        /// <summary>
        /// Unlike its segment counterpart, this layer call also reports spectrumSize through an out
        /// parameter, alongside the returned array.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UINT)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint[] GetLayerSpectrumData([In] byte layerIndex, out ulong spectrumSize);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UINT)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        uint[] GetSegmentSpectrumData([In] byte layerIndex, [In] uint segmentIndex);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UI1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte[] GetElements();

        /// <summary>
        /// The result is a single byte, so it cannot exceed 255, and it is a separate call from
        /// GetElements.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        byte GetNumElementsPadded();

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_INT)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int[] GetLayerNetCounts([In] byte layerIndex);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_INT)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int[] GetSegmentNetCounts([In] byte layerIndex, [In] uint segmentIndex);

        /// <summary>
        /// shareType selects which share values come back; the segment version takes the same
        /// argument in the same last position.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetLayerElementShares([In] byte layerIndex, [In] ElementShareType shareType);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetSegmentElementShares([In] byte layerIndex, [In] uint segmentIndex, [In] ElementShareType shareType);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetLayerActivationData([In] byte layerIndex, [In] ActivationType activation);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetSegmentActivationData([In] byte layerIndex, [In] uint segmentIndex, [In] ActivationType activation);

        /// <summary>
        /// Shadow data is selected by the same ActivationType argument as the activation calls and
        /// is also returned as float values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetLayerIsShadowData([In] byte layerIndex, [In] ActivationType activation);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_R4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        float[] GetSegmentIsShadowData([In] byte layerIndex, [In] uint segmentIndex, [In] ActivationType activation);

    }
}
