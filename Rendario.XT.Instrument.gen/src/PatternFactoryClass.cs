/*
 * Wraps a COM class, identified by its Guid, whose methods each create one kind of pattern shape
 * and return it as a COM interface. The class is ComImport and every method is extern, so `new`
 * activates the registered COM object and each call is forwarded to it. The runtime wraps each
 * returned pointer as the named managed type. Class interface type 0 exposes no class interface,
 * so callers reach the object only through the interfaces it implements.
 */
namespace Rendario.XT.Instrument.gen
{
    using System;
    using System.Runtime.InteropServices;

    [ClassInterface((short) 0), Guid("F8AFC0DE-163E-4702-9C3D-4B15BFBB4745")]
    [ComImport]
    public class PatternFactoryClass : IPatternFactory, PatternFactory
    {
        /// <summary>
        /// DispIds 1 to 10 are what late-bound callers invoke by number, so renumbering breaks
        /// them.
        /// </summary>
        [DispId(1)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PatternRectangle CreateRectangle();
        [DispId(2)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PatternCleaningCrossSection CreateCleaningCrossSection();
        [DispId(3)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PatternRegularCrossSection CreateRegularCrossSection();
        [DispId(4)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PatternBitmap CreateBitmap();
        [DispId(5)] [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern PatternLine CreateLine();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(6)]
        public virtual extern PatternPolyLine CreatePolyLine();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(7)]
        public virtual extern PatternCircle CreateCircle();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(8)]
        public virtual extern PatternGroup CreateGroup();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(9)]
        public virtual extern PatternStreamFile CreateStreamFile();
        [return: MarshalAs(UnmanagedType.Interface)] [DispId(10)]
        public virtual extern PatternPolygon CreatePolygon();
    }
}
