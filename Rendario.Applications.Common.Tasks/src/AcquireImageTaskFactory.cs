using System;
using System.Drawing;
using System.Linq;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Imaging;
using Rendario.SharedObjects;

namespace Rendario.Applications.Common.Tasks
{
    /// <summary>
    /// Acquires one image with the settings it was created with.
    /// </summary>
    public interface IAcquireImageTask
    {
        RawImage Acquire();
    }

    /// <summary>
    /// Creates the image acquisitions that the alignment tasks take their images with.
    /// </summary>
    public interface IAcquireImageTaskFactory
    {
        IAcquireImageTask CreateTemAcquireImageTask(Acquisition acquisition);
        IAcquireImageTask CreateStemAcquireImageTask(string detectorName, double dwellTime, int binning);
    }

    /// <summary>
    /// Acquires through the instrument of OmpFactory: a TEM image with the named camera, a STEM image with
    /// the named STEM detector.
    /// </summary>
    public class AcquireImageTaskFactory : IAcquireImageTaskFactory
    {
        public IAcquireImageTask CreateTemAcquireImageTask(Acquisition acquisition)
        {
            return new AcquireImageTask(() =>
            {
                ICameraDetector camera = OmpFactory.Instrument.Detectors.Cameras.FirstOrDefault(c => c.Name == acquisition.Camera.Name);
                if (camera == null) throw new TaskFailedException("Camera " + acquisition.Camera.Name + " is not available.");
                ICameraAcqParams acqParams = camera.GetDefaultAcqParams();
                if (acquisition.Camera.ReadoutArea.IsEmpty)
                {
                    // No readout area given: the camera's default area, in pixels of the binning asked for.
                    Rectangle area = acqParams.Readout.Area;
                    int scale = acqParams.Readout.Binning.X;
                    int binning = Math.Max(1, acquisition.Camera.Binning.X);
                    acquisition.Camera.ReadoutArea = new Rectangle(area.X * scale / binning, area.Y * scale / binning, area.Width * scale / binning, area.Height * scale / binning);
                }
                acqParams.FromSharedAcquisition(acquisition);
                return camera.AcquireImage(acqParams).RawImage;
            });
        }

        public IAcquireImageTask CreateStemAcquireImageTask(string detectorName, double dwellTime, int binning)
        {
            return new AcquireImageTask(() =>
            {
                IStemDetector detector = OmpFactory.Instrument.Detectors.StemDetectors.FirstOrDefault(d => d.Name == detectorName);
                if (detector == null) throw new TaskFailedException("STEM detector " + detectorName + " is not available.");
                return OmpFactory.Instrument.Acquisition.AcquireImage(detector, new RasterScanParams { DwellTime = dwellTime, Binning = binning });
            });
        }

        private sealed class AcquireImageTask : IAcquireImageTask
        {
            private readonly Func<RawImage> acquire;

            public AcquireImageTask(Func<RawImage> acquire)
            {
                this.acquire = acquire;
            }

            public RawImage Acquire() => acquire();
        }
    }
}
