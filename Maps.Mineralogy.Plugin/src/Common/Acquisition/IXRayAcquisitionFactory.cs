/*
 * Declares a factory for the two acquisition kinds, basic and long count, each bound to a batch
 * size, cached X-ray info, a processor and a cancellation token.
 */
using BrukerService.Interface.Types;
using Maps.Mineralogy.Plugin.Common.Interfaces;
using Maps.Mineralogy.Plugin.Common.ScanMapping;
using System.Collections.Generic;
using System.Threading;

namespace Maps.Mineralogy.Plugin.Common.Acquisition
{
    public interface IXRayAcquisitionFactory
    {
        IXRayAcquisition CreateBasicXrayAcquisition(List<IScanMap> scanMaps, int maxBatchSize, XRaySpectrum cachedXrayInfo, IXRayProcessor xRayProcessor, CancellationToken cancellationToken);
        /// <summary>
        /// Unlike the basic variant, the long-count acquisition takes an EDS dwell time in
        /// milliseconds and no scan maps.
        /// </summary>
        IXRayAcquisition CreateLongCountAcquisition(int maxBatchSize, double edsDwellInMs, XRaySpectrum cachedXrayInfo, IXRayProcessor xRayProcessor, CancellationToken cancellationToken);
    }
}
