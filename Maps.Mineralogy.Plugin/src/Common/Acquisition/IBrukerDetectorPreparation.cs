/*
 * Declares a detector-preparation step that runs against a BSE image file and exposes the cached
 * X-ray header info it yields.
 */
using BrukerService.Interface.Types;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface IBrukerDetectorPreparation
    {
        XRaySpectrum CachedXRayHeaderInfo { get; }

        void Run(string bseImageFile, CancellationToken cancellationToken);
    }
}
