/*
 * Gives one COM factory for the objects that make up sum-peak settings: a tau table and its
 * metadata, filter coefficients, equations limits, cover-up limits and tolerances, and an
 * IQuantSumPeaksParameters object. Each call takes no input and returns an interface pointer from
 * the native object, wrapped for .NET. The calls are independent of one another in this
 * declaration.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace BraroTec.Microanalysis.gen
{
    [ComImport]
    [Guid("D828C473-ED04-48A1-887B-9C3232F17653")]
    [TypeLibType(TypeLibTypeFlags.FOleAutomation)]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IQuantSumPeaksParametersFactory
    {
        /// <summary>
        /// The interface derives from IUnknown, so calls bind by slot position; inserting or
        /// reordering a member here would make every later call reach the wrong native method.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksTauTable CreateTauTable();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksTauMetadata CreateTauMetadata();


        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksFilterCoefs CreateFilterCoefs();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksEquationsLimits CreateEquationsLimits();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksCoverUpLimits CreateCoverUpLimits();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksCoverUpTolerances CreateCoverUpTolerances();

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IQuantSumPeaksParameters CreateParameters();
    }
}
