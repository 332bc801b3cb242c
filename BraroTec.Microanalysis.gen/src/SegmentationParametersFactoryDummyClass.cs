/*
 * Declares a second creatable COM class, under its own Guid, with the same three config-creating
 * methods as SegmentationParametersFactoryClass. All of them are extern, so their results come
 * from whichever native object that Guid resolves to.
 */
namespace BraroTec.Microanalysis.gen
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("E14A26FF-6B26-40C8-96E6-2177BF5993FD"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class SegmentationParametersFactoryDummyClass : ISegmentationParametersFactory, SegmentationParametersFactoryDummy
    {
        /// <summary>
        /// Returns the config marshalled back as a COM interface pointer.
        /// </summary>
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
