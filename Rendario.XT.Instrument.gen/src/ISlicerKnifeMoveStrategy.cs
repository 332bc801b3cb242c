/*
 * Carries the velocity choice for a knife move as two read-write properties, passed as an
 * interface pointer into ISlicerKnife.Move.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("01AF6A80-6903-4EEB-9261-A6BE4EBBC977"), ComImport, TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    public interface ISlicerKnifeMoveStrategy
    {
        [DispId(0x60010000)]
        SlicerKnifeMoveVelocityType VelocityType { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }

        /// <summary>
        /// CustomVelocityId is an int kept on the same object as VelocityType.
        /// </summary>
        [DispId(0x60010002)]
        int CustomVelocityId { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }
}
