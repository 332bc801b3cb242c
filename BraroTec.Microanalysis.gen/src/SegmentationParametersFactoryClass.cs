/*
 * Provides a creatable COM class that hands out configuration objects for the three segmentation
 * kinds. Each method is extern and forwards to the native object registered under the Guid. The
 * returned configs are the inputs that the segmentation factory's create methods take.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ClassInterfaceType.None exposes only the implemented interfaces, with no generated class
    /// interface.
    /// </summary>
    [Guid("6AFF929A-41DC-422E-93DB-68FA88EA9C50"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class SegmentationParametersFactoryClass : ISegmentationParametersFactory, SegmentationParametersFactory
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern IRegularSegmentationConfig CreateRegularConfig();
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern ISlicoSegmentationConfig CreateSlicoConfig();
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern IHfsSegmentationConfig CreateHfsConfig();
    }
}
