/*
 * Declares a COM interface for a height map made of points, each with x, y and z coordinates.
 */
using System.Runtime.InteropServices;
using Rendario.XT.Common.gen;

namespace Rendario.XT.Instrument.gen
{
    /// <summary>
    /// Points are read and removed by int index, and GetPoint returns the coordinates through three
    /// out parameters.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    [Guid("C1BA26EA-C2E9-4155-8A9F-5F19B10F667D")]
    public interface IDBHeightmap
    {
        /// <summary />
        [DispId(0x00000002)]
        void AddPoint([In] double x, [In] double y, [In] double z);
        /// <summary />
        [DispId(0x00000003)]
        void RemovePoint([In] int Index);
        /// <summary />
        [DispId(0x00000004)]
        void Clear();
        /// <summary />
        [DispId(0x00000005)]
        void GetPoint([In] int Index, out double x, out double y, out double z);
    }
}
