/*
 * Declares an IUnknown-based COM interface that stores amplitude and offset pairs keyed by beam
 * name (passed as a BSTR) and optics index. SetReference and GetReference handle one reference
 * pair per beam and optics index. Set, Get and Remove further key each pair by a serpentine flag
 * and a line time, while Reset and Enumerate work on all line times for one beam, optics index and
 * serpentine setting. Save and Load take no arguments, so where the data is kept is left to the
 * COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Rendario.XT.Instrument.gen{

    [ComImport]
    [Guid("8ED0C1E0-E26D-4CB9-9089-28923CC08580")]
    [TypeLibType(256)]
    [InterfaceType(1)]
    public interface IPatternAlignment2
    {

        //Methods
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetReference([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, [In] double Amplitude, [In] double Offset);
        /// <summary>
        /// Returns both values through out parameters, keyed only by beam and optics index, like
        /// SetReference.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GetReference([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, out double Amplitude, out double Offset);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Set([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, [In] bool Serpentine, [In] double LineTime, [In] double Amplitude, [In] double Offset);
        /// <summary>
        /// Uses the same four keys as Set and hands back the stored amplitude and offset through
        /// out parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Get([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, [In] bool Serpentine, [In] double LineTime, out double Amplitude, out double Offset);
        /// <summary>
        /// Needs all four keys, so it targets a single entry rather than a group.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Remove([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, [In] bool Serpentine, [In] double LineTime);
        /// <summary>
        /// Leaves out LineTime, so it acts on one beam, optics index and serpentine setting as a
        /// whole.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Reset([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, [In] bool Serpentine);
        /// <summary>
        /// Takes the same three keys as Reset, one fewer than Set, Get and Remove, and returns a
        /// double array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        double[] Enumerate([In, MarshalAs(UnmanagedType.BStr)] string Beam, [In] int OpticsIndex, [In] bool Serpentine);
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Save();
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Load();
    }
}
