/*
 * Hands out the three config objects that ISegmentationFactory takes, one for each of the regular,
 * Slico and Hfs variants. Each call returns an interface pointer from the native object, which is
 * adjusted before it is passed on.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("CB1327F8-593F-4C71-A722-7864D6692386")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISegmentationParametersFactory
    {
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IRegularSegmentationConfig CreateRegularConfig();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        ISlicoSegmentationConfig CreateSlicoConfig();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IHfsSegmentationConfig CreateHfsConfig();
    }
}
