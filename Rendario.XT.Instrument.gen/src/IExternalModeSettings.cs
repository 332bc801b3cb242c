/*
 * Declares a dual COM interface that reads and writes a width, height and depth triple as one
 * unit.
 */
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    [TypeLibType(4160)]
    [Guid("B2653355-8A0D-427E-9D5C-635EF38D4A22")]
    [ComImport()]
    public interface IExternalModeSettings
    {
        /// <summary>
        /// All three values come back through out parameters in a single call; SetResolution takes
        /// them in the same order.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void GetResolution([Out] out int Width, [Out] out int Height, [Out] out int Depth);
        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SetResolution([In] int Width, [In] int Height, [In] int Depth);
    }
}
