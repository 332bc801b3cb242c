/*
 * Checks the offline calibration service on a TEM imaging context at magnification index 4 with
 * the Ceta camera. A pixel is mapped to a stage position and back, using the reference matrix and
 * pixel size the service itself supplies. Mapping fails when the image lacks them.
 */
using System.Drawing;
using Rendario.Applications.Common.CalibrationsAccess;
using Rendario.Applications.Common.CalibrationsAccess.Offline;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.SharedObjects;
using Xunit;

namespace Tem.Tests
{
    public class OfflineCalibrationsTests
    {
        private static MicroscopeImagingContext TemContext() => new MicroscopeImagingContext
        {
            InstrumentMode = InstrumentMode.TEM,
            ProjectorMode = ProjectionMode.Imaging,
            OpticalMode = OpticalMode.Image,
            MagnificationIndex = 4,
            CameraName = "Ceta"
        };

        [Fact]
        public void PixelToStagePositionAndBack()
        {
            ICalibrationService calibrations = new OfflineCalibrations();
            var context = TemContext();
            // The same pixel size feeds the image scale and the expected values below.
            var pixelSize = calibrations.CameraCalibration.GetPhysicalPixelSize(context);
            var image = new MicroscopeImage
            {
                Size = new Size(1024, 1024),
                MicroscopeData = new MicroscopeData(),
                ReferenceTransformation = calibrations.BasicCalibration.GetReferenceMatrix(context),
                SpatialScale = new SpatialScale(pixelSize.Width, pixelSize.Height)
            };
            // The stage sits at (1e-5, 2e-5), and the expected results are offsets from this.
            image.MicroscopeData.Stage.Position = new StagePosition(1e-5, 2e-5, 0, 0, 0);

            // The centre of a 1024 image is (512, 512), so (612, 462) is +100 pixels in x and -50
            // in pixel y, which is expected as +50 pixel heights in stage Y.
            var stage = calibrations.BasicCalibration.GetStagePosition(image, new PointF(612, 462));
            // 100 pixels right of centre and 50 up (pixel y points down) at the pixel size of 20000x.
            Assert.Equal(1e-5 + 100 * pixelSize.Width, stage.X, 12);
            Assert.Equal(2e-5 + 50 * pixelSize.Height, stage.Y, 12);

            // The reverse mapping must land on the same pixel to two decimals.
            var pixel = calibrations.BasicCalibration.GetPixelPosition(context, image, stage);
            Assert.Equal(612, pixel.X, 2);
            Assert.Equal(462, pixel.Y, 2);
        }

        [Fact]
        public void PixelPositionNeedsTheImageCalibration()
        {
            ICalibrationService calibrations = new OfflineCalibrations();
            // No ReferenceTransformation or SpatialScale is set on this image.
            var image = new MicroscopeImage { Size = new Size(1024, 1024), MicroscopeData = new MicroscopeData() };
            Assert.Throws<CalibrationsAccessException>(() =>
                calibrations.BasicCalibration.GetPixelPosition(TemContext(), image, new StagePosition()));
        }
    }
}
