/*
 * Pairs a raw image with an optional dose that can be set afterwards.
 */
using Rendario.Imaging;

namespace Rendario.Applications.Common.Omp.Interface
{
    public interface IRawImageResult
    {
        RawImage RawImage { get; }

        double? Dose { get; set; }
    }
}
