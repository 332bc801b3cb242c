/*
 * Adds per-channel counts, a total count and a classification view over long counts to the base
 * spectrum contract.
 */
namespace Rendario.Applications.SelveLix.BasicTypes
{
    using System.Collections.Generic;
    using Classification;

    public interface ISpectrum : ISpectrumBase
    {
        IReadOnlyList<long> ChannelCounts { get; }

        long TotalCounts { get; }

        ISpectrumForClassification<long> SpectrumForClassification { get; }
    }
}
