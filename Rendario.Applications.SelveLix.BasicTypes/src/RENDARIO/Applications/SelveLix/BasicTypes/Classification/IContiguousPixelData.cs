/*
 * Extends indexed pixel access with a disposable, directly exposed three-dimensional buffer plus
 * the stride and offset needed to address it.
 */
using System;

namespace Rendario.Applications.SelveLix.BasicTypes.Classification
{
    public interface IContiguousPixelData<T> : IDisposable, IPixelData<T>
        where T : struct
    {
        int ScanlineStride { get; }
        int TopLeftPixelOffset { get; }
        T[,,] Pixels { get; }
    }
}
