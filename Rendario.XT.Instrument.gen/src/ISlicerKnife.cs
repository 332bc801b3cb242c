/*
 * Commands the slicer knife with the same operations as ISlicerFeed, except that Move also takes
 * an ISlicerKnifeMoveStrategy. The interface does not derive from ISlicerFeed, so the two cannot
 * be used in place of each other despite their similar signatures. Being IUnknown-based, its
 * member order must be kept.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FDual), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), ComImport, Guid("7889D402-50C8-4A52-B114-3E57F638EA56")]
    public interface ISlicerKnife
    {
        [DispId(0x60010001), MethodImpl(MethodImplOptions.InternalCall)]
        void Home();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010002)]
        void Stop();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010003)]
        void PositionLimits([Out] out double minPosition, [Out] out double maxPosition);
        [DispId(0x60010005), MethodImpl(MethodImplOptions.InternalCall)]
        void VelocityLimits([Out] out double minVelocity, [Out] out double maxVelocity);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010006)]
        void StartJogging([In] double joggingVelocity);
        /// <summary>
        /// strategy is an interface pointer that carries the VelocityType and CustomVelocityId
        /// settings for this move.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x60010007)]
        void Move([In] double Position, [MarshalAs(UnmanagedType.Interface), In] ISlicerKnifeMoveStrategy strategy);
    }
}
