/*
 * Maps vectors, angles and positions between pixel and physical coordinates using only a diagonal
 * pixel-size scale, with no rotation and no dependence on stage position. The pixel size comes
 * either from the parent service's camera calibration (the context overloads) or from the diagonal
 * of a PhysicalTransformation matrix. Every public ConvertVector overload ends in one private
 * static helper that divides or multiplies by that size and flips the sign of Y. Angles are
 * converted as unit vectors, and the context-based ConvertAngle then adds camera- and
 * STEM-specific offsets. Image-based lookups use the image's own stage position, pixel size and
 * binning metadata.
 */
using System;
using System.Drawing;
using Rendario.Applications.Common.Omp.Interface;
using Rendario.Applications.Common.Omp.Interface.HelperClasses;
using Rendario.Applications.Common.Omp.Offline;
using Rendario.Common.Types;
using Rendario.SharedObjects;
using InstrumentMode = Rendario.Applications.Common.Omp.Interface.InstrumentMode;
#pragma warning disable 618

namespace Rendario.Applications.Common.CalibrationsAccess.Offline
{
    internal class OfflineBasicCalibration : OfflineCalibrationBase, IBasicCalibration
    {
        /// <summary>
        /// Fixed pivot radius returned by StagePivotRadius. It must share the units of stage Y,
        /// because the polar formulas divide Y by it.
        /// </summary>
        private const double StagePivotRadiusDefault = 0.035;

        public OfflineBasicCalibration(ICalibrationService parent)
            : base(parent)
        {
        }

        /// <summary>
        /// Polar Y is an arc length on a circle of this radius: Asin(Y/R) gives the angle and R
        /// times it gives the arc. X is reduced by the sag R(1−cos). Example: R=0.035, Y=0.035
        /// gives an angle of π/2, polar Y ≈ 0.05498 and X reduced by 0.035. |Y| above R makes Asin
        /// return NaN. Z, A and B are copied unchanged.
        /// </summary>
        public StagePosition ConvertCartesianToPolar(StagePosition cartesian)
        {
            var polarY = StagePivotRadius * Math.Asin(cartesian.Y / StagePivotRadius);
            var polarX = cartesian.X - (StagePivotRadius * (1 - Math.Cos(polarY / StagePivotRadius)));
            return new StagePosition(polarX, polarY, cartesian.Z, cartesian.A, cartesian.B);
        }

        /// <summary>
        /// Inverse of ConvertCartesianToPolar for |Y| ≤ R: Y = R·sin(s/R) and the sag is added back
        /// to X. A polar Y of 0 leaves X and Y unchanged.
        /// </summary>
        public StagePosition ConvertPolarToCartesian(StagePosition polar)
        {
            var cartesianX = polar.X + (StagePivotRadius * (1 - Math.Cos(polar.Y / StagePivotRadius)));
            var cartesianY = StagePivotRadius * Math.Sin(polar.Y / StagePivotRadius);
            return new StagePosition(cartesianX, cartesianY, polar.Z, polar.A, polar.B);
        }

        /// <summary>
        /// Converts the unit x and y axes with no stage position and returns the sign of their 2D
        /// cross product. Physical to Pixel with positive pixel sizes gives (1/w, 0) and (0, −1/h),
        /// a cross product of −1/(wh) and so −1, because of the Y flip. Any pair not involving
        /// Pixel leaves both axes unchanged and gives +1. A zero result means the mapping collapsed
        /// an axis.
        /// </summary>
        public int SignOfDeterminant(PhysicalTransformation refMat, CoordinateSystem from, CoordinateSystem to)
        {
            var xAxis = new SizeF(1f, 0f);
            var yAxis = new SizeF(0, 1f);

            var xConverted = ConvertVector(refMat, null, from, to, xAxis);
            var yConverted = ConvertVector(refMat, null, from, to, yAxis);

            var crossProduct = xConverted.Width * yConverted.Height - xConverted.Height * yConverted.Width;
            return Math.Sign(crossProduct);
        }

        public double GetTemRotation()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always the fixed default, never read from any calibration.
        /// </summary>
        public double StagePivotRadius
        {
            get { return StagePivotRadiusDefault; }
        }

        /// <summary>
        /// Resolves the current imaging context and goes through the context overload, so the
        /// camera and STEM adjustments are applied.
        /// </summary>
        public double ConvertAngle(PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, double angle)
        {
            return ConvertAngle(MicroscopeImagingContext.GetCurrentContext(false), stagePosition, from, to, angle);
        }

        /// <summary>
        /// The two adjustments run in this order: the camera adjustment multiplies the angle, so
        /// applying the STEM offset first would scale that offset too.
        /// </summary>
        public double ConvertAngle(MicroscopeImagingContext context, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, double angle)
        {
            var refMat = GetReferenceMatrix(context);
            var convertedAngle = ConvertAngle(refMat, stagePosition, from, to, angle);

            SimulateRotationEffectsIfTem(context, ref convertedAngle);
            SimulateStemOrientationIfStem(context, ref convertedAngle);

            return convertedAngle;
        }

        /// <summary>
        /// Converts the unit vector (cos, sin) and takes Atan2, giving a result in (−π, π]. Because
        /// Y is flipped, Physical to Pixel with square pixels negates the angle, so π/6 becomes
        /// −π/6. Non-square pixels also change its size. The float casts limit precision to single
        /// precision.
        /// </summary>
        public double ConvertAngle(PhysicalTransformation refMat, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, double angle)
        {
            var vec = new SizeF((float)Math.Cos(angle), (float)Math.Sin(angle));
            var convVec = ConvertVector(refMat, stagePosition, from, to, vec);
            return Math.Atan2(convVec.Height, convVec.Width);
        }

        /// <summary>
        /// The context overload of ConvertVector used here takes the pixel size from refMat alone,
        /// so this gives the same result as the overload without a context and adds no camera or
        /// STEM adjustment.
        /// </summary>
        public double ConvertAngle(MicroscopeImagingContext context, PhysicalTransformation refMat, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, double angle)
        {
            var vec = new SizeF((float)Math.Cos(angle), (float)Math.Sin(angle));
            var convVec = ConvertVector(context, refMat, stagePosition, from, to, vec);
            return Math.Atan2(convVec.Height, convVec.Width);
        }

        /// <summary>
        /// Acts only for one exact camera name: it adds one degree in radians, then multiplies by
        /// log10 of the tabled calibrated magnification. Example: an angle of 0 at magnification
        /// 1000 becomes (0 + 0.01745)·3 ≈ 0.0524. A magnification of 1 gives log10 = 0 and zeroes
        /// the angle. Other cameras pass through unchanged.
        /// </summary>
        private static void SimulateRotationEffectsIfTem(MicroscopeImagingContext context, ref double convertedAngle)
        {
            if (context.CameraName == "Orius")
            {
                convertedAngle += (1 * Math.PI / 180);
                var calibratedMagnification = OfflineNominalAndCalibratedMagnifications.
                    GetCalibratedMagnification(context.CameraName, context.OpticalMode, context.MagnificationIndex);
                convertedAngle *= (Math.Log10(calibratedMagnification));
            }
        }

        /// <summary>
        /// In STEM mode, subtracts the live column's ScanRotation, read from OmpFactory.Instrument
        /// and not from the context, then adds +0.1 in Image optical mode or −0.2 in any other
        /// mode.
        /// </summary>
        private static void SimulateStemOrientationIfStem(MicroscopeImagingContext context, ref double convertedAngle)
        {
            if(context.InstrumentMode == InstrumentMode.STEM)
                convertedAngle += -OmpFactory.Instrument.Column.ScanRotation + (
                    context.OpticalMode == OpticalMode.Image ? +.1 : -.2);
        }

        /// <summary>
        /// Angle 0 maps to 0 in pixels for a positive pixel width. Because this goes through the
        /// context overload, the STEM adjustment has already subtracted ScanRotation, and adding it
        /// here cancels that. In STEM mode the result is then the +0.1/−0.2 offset, plus any camera
        /// adjustment.
        /// </summary>
        public double GetFastScanDirectionHorizontal()
        {
            var physical = this.ConvertAngle(null, CoordinateSystem.Physical, CoordinateSystem.Pixel, 0);

            var stemOrientation = OmpFactory.Instrument.Column.ScanRotation;
            return physical + stemOrientation;
        }

        public double GetTiltAxisOrientation()
        {
            return GetTiltAxisOrientation(MicroscopeImagingContext.GetCurrentContext(false), null);
        }       

        /// <summary>
        /// When the fake-orientation switch in OfflineConfiguration is on, the configured value is
        /// returned directly. Otherwise the physical x axis is converted to pixels. With a positive
        /// pixel width its Y stays zero, so the result is 0. No camera or STEM adjustment is
        /// applied here.
        /// </summary>
        public double GetTiltAxisOrientation(PhysicalTransformation refMat, PointF? stagePosition)
        {
            if (OfflineConfiguration.EnableFakeTiltAxisOrientation)
            {
                return OfflineConfiguration.TiltAxisOrientation;
            }

            // The nominal tilt axis is the unit x vector (1, 0).
            var nominalOrientation = new SizeF(new Size(1, 0));
            
            var calibratedOrientation = ConvertVector(refMat, stagePosition,
                CoordinateSystem.Physical, CoordinateSystem.Pixel, nominalOrientation);

            return Math.Atan2(calibratedOrientation.Height,calibratedOrientation.Width);
        }

        public double GetTiltAxisOrientation(MicroscopeImagingContext context, PointF? stagePosition)
        {
            if (OfflineConfiguration.EnableFakeTiltAxisOrientation)
            {
                return OfflineConfiguration.TiltAxisOrientation;
            }

            var nominalOrientation = new SizeF(new Size(1, 0));

            var calibratedOrientation = ConvertVector(context, stagePosition,
                CoordinateSystem.Physical, CoordinateSystem.Pixel, nominalOrientation);

            return Math.Atan2(calibratedOrientation.Height, calibratedOrientation.Width);
        }

        /// <summary>
        /// A null context is replaced by the current context in the overload it calls.
        /// </summary>
        public SizeF ConvertVector(PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector)
        {
            return ConvertVector((MicroscopeImagingContext)null, stagePosition, from, to, vector);
        }

        /// <summary>
        /// Only the diagonal M11 and M22 of the matrix are used as pixel width and height.
        /// Off-diagonal terms and the context argument do not affect the result.
        /// </summary>
        public SizeF ConvertVector(MicroscopeImagingContext context, PhysicalTransformation refMat, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector)
        {
            var pixelSize = new SizeF((float)refMat.Matrix.M11, (float)refMat.Matrix.M22);
            return ConvertVector(pixelSize, stagePosition, from, to, vector);
        }

        public SizeF ConvertVector(PhysicalTransformation refMat, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector)
        {
            var pixelSize = new SizeF((float)refMat.Matrix.M11, (float)refMat.Matrix.M22);
            return ConvertVector(pixelSize, stagePosition, from, to, vector);
        }

        /// <summary>
        /// A null context falls back to the current context. The pixel size is read from the
        /// parent's CameraCalibration on every call, so replacing that property changes the
        /// conversions.
        /// </summary>
        public SizeF ConvertVector(MicroscopeImagingContext context, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector)
        {
            if (context == null)
            {
                context = MicroscopeImagingContext.GetCurrentContext(false);
            }

            var pixelSize = Parent.CameraCalibration.GetPhysicalPixelSize(context);
            return ConvertVector(pixelSize, stagePosition, from, to, vector);
        }

        public DateTime GetCalibrationDate(MicroscopeImagingContext context, CoordinateSystem coordinateSystem)
        {
            return System.DateTime.Now;
        }

        public PointF GetPixelPosition(MicroscopeImage image, StagePosition stagePos)
        {
            return GetPixelPosition(MicroscopeImagingContext.GetCurrentContext(false), image, stagePos);
        }

        /// <summary>
        /// Throws when the image is null or lacks a reference transformation or microscope data. It
        /// takes the stage offset from the acquisition position, scales Y by cos(tilt), converts
        /// Cartesian to Pixel with the reference matrix diagonal, adds half the unbinned image size
        /// and divides by binning. Example: binning 2, width 512 and a pixel offset of 100 give a
        /// half size of 512, then (100+512)/2 = 306 binned pixels. Because of the Y flip, a
        /// positive stage Y offset gives a smaller pixel row.
        /// </summary>
        public PointF GetPixelPosition(MicroscopeImagingContext context, MicroscopeImage image, StagePosition stagePos)
        {
            if (image == null || !image.ReferenceTransformation.HasValue || image.MicroscopeData == null)
            {
                throw new CalibrationsAccessException("Image is not null or calibration meta-data is not available");
            }

            //calculate distance from stage position that image was acquired at in physical units.
            var relPos =
                new SizeF((float)(stagePos.X - image.MicroscopeData.Stage.Position.X),
                          (float)(stagePos.Y - image.MicroscopeData.Stage.Position.Y));

            //correct for stage tilt
            var stageTilt = image.MicroscopeData.Stage.Position.A;
            // Math.Cos expects radians, so the stored tilt A must be in radians. At π/3 the Y
            // distance halves.
            relPos.Height = relPos.Height * (float)Math.Cos(stageTilt);

            //convert relative physical position to pixel units
            var imagePos = new PointF((float)image.MicroscopeData.Stage.Position.X, (float)image.MicroscopeData.Stage.Position.Y);
            // The image's stage position is passed, but the conversion ignores stage position. The
            // pixel size comes only from the reference transformation's diagonal.
            var pixelVector = ConvertVector(context, image.ReferenceTransformation.Value, imagePos, CoordinateSystem.Cartesian, CoordinateSystem.Pixel, relPos);


            base.Log.Developer2.Information("Pixel Vector (relative) = (" + pixelVector.Width + "," + pixelVector.Height + ")");

            var cameraName = image.MicroscopeData.Acquisition.Camera.Name;
            base.Log.Developer2.Information("Camera Name = " + cameraName);

            var binning = GetCameraBinningFromImage(image);
            base.Log.Developer2.Information("Binning = (" + binning.X + "," + binning.Y + ")");

            //divide by 2 to get the half image size in pixels and convert to int
            var halfImageSize = new SizeF((binning.X * image.Size.Width / 2), (binning.Y * image.Size.Height / 2));

            //half image size in binned pixels plus rel pix pos.
            //add to image center (unbinned) to get the position 

            base.Log.Developer2.Information("Image Size = (" + image.Size.Width + "," + image.Size.Height + ")");
            base.Log.Developer2.Information("ImageCenterUnbinnedImage = (" + halfImageSize.Width + "," + halfImageSize.Height + ")");

            // Pixel offset and half-size are both in unbinned pixels here, so they can be added
            // before dividing by binning.
            var pixelPositionUnbinned = pixelVector + halfImageSize;
            var pixelPositionBinned = new SizeF((pixelPositionUnbinned.Width) / binning.X,
                                                (pixelPositionUnbinned.Height) / binning.Y);

            base.Log.Developer2.Information("PixPosBinned = (" + pixelPositionBinned.Width + "," + pixelPositionBinned.Height + ")");

            return new PointF(pixelPositionBinned.Width, pixelPositionBinned.Height);
        }

        /// <summary>
        /// Builds a pure diagonal scale with no rotation or offset, in meters. Passing it back to
        /// ConvertVector reproduces the context's pixel size exactly.
        /// </summary>
        public PhysicalTransformation GetReferenceMatrix(MicroscopeImagingContext context)
        {
            var pixelSize = Parent.CameraCalibration.GetPhysicalPixelSize(context);
            return new PhysicalTransformation(new System.Windows.Media.Matrix(pixelSize.Width, 0, 0, pixelSize.Height, 0, 0), Unit.Meter);
        }

        /// <summary>
        /// Every GetStagePosition and GetStagePositions overload ends in
        /// GetStagePositionUsingImage. The context argument takes no part, and Point converts
        /// implicitly to PointF.
        /// </summary>
        public StagePosition GetStagePosition(MicroscopeImage image, PointF pixPos)
        {
            return this.GetStagePositionUsingImage(image, pixPos);
        }

        public StagePosition GetStagePosition(MicroscopeImage image, Point pixPos)
        {
            return this.GetStagePositionUsingImage(image, pixPos);
        }

        public StagePosition GetStagePosition(MicroscopeImagingContext context, MicroscopeImage image, PointF pixPos)
        {
            return GetStagePositionUsingImage(image, pixPos);
        }

        /// <summary>
        /// Returns one stage position for each input point, in input order. An empty list gives an
        /// empty result.
        /// </summary>
        public System.Collections.Generic.List<StagePosition> GetStagePositions(MicroscopeImagingContext context, MicroscopeImage image, System.Collections.Generic.List<Point> points)
        {
            var stagePositions = new System.Collections.Generic.List<StagePosition>();
            foreach (var point in points)
            {
                stagePositions.Add(GetStagePositionUsingImage(image, point));
            }
            return stagePositions;
        }

        public System.Collections.Generic.List<StagePosition> GetStagePositions(MicroscopeImagingContext context, MicroscopeImage image, System.Collections.Generic.List<PointF> points)
        {
            var stagePositions = new System.Collections.Generic.List<StagePosition>();
            foreach (var point in points)
            {
                stagePositions.Add(GetStagePositionUsingImage(image, point));
            }
            return stagePositions;
        }

        public bool IsCalibrated(MicroscopeImagingContext context, CoordinateSystem coordinateSystem)
        {
            return IsCalibrated(context);
        }

        /// <summary>
        /// The lookup index depends on projector mode: magnification index for imaging,
        /// camera-length index for diffraction. It is then checked in the offline magnification
        /// table together with the camera name and optical mode. Any other projector mode throws.
        /// </summary>
        public bool IsCalibrated(MicroscopeImagingContext context)
        {
            int magIndex;
            switch (context.ProjectorMode)
            {
                case ProjectionMode.Imaging:
                    magIndex = context.MagnificationIndex;
                    break;
                case ProjectionMode.Diffraction:
                    magIndex = context.CameraLengthIndex;
                    break;
                default:
                    throw new CalibrationsAccessException(
                        string.Format("Projection mode {0} is not supported.", context.ProjectorMode.ToString()));
            }

            return OfflineNominalAndCalibratedMagnifications.IsCalibrated(context.CameraName, context.OpticalMode, magIndex);
        }

        /// <summary>
        /// TEM images use the camera binning directly. STEM images derive binning from the scan
        /// resolution through Conversions.GetSTEMBinning. Any other column mode throws, so the zero
        /// default is never returned.
        /// </summary>
        private static Point GetCameraBinningFromImage(MicroscopeImage image)
        {
            var binning = new Point(0, 0);
            switch (image.MicroscopeData.Optics.ColumnOperatingMode)
            {
                case ColumnOperatingMode.Tem:
                    binning = image.MicroscopeData.Acquisition.Camera.Binning;
                    break;
                case ColumnOperatingMode.Stem:
                    var stemBinning = Conversions.GetSTEMBinning(image.MicroscopeData.Acquisition.ScanSettings.Resolution);
                    binning.X = stemBinning.Width;
                    binning.Y = stemBinning.Height;
                    break;
                default:
                    throw new CalibrationsAccessException("Column operating mode is unknown.");
            }
            return binning;
        }

        /// <summary>
        /// Only pixel conversions change the vector; any other pair returns it unchanged. The stage
        /// position is ignored.
        /// </summary>
        private static SizeF ConvertVector(SizeF pixelSize, PointF? stagePosition, CoordinateSystem from, CoordinateSystem to, SizeF vector)
        {
            // Pixel as source takes precedence, so from and to must not both be Pixel. That pair
            // reaches ConvertFromPixel's default branch and throws NotImplementedException.
            if (from == CoordinateSystem.Pixel)
                return ConvertFromPixel(vector, pixelSize, to);
            
            if (to == CoordinateSystem.Pixel)
                return ConvertToPixel(vector, pixelSize, from);

            return vector;
        }

        /// <summary>
        /// Divides by pixel size and negates Y. Example: physical (2e-9, 3e-9) with a 1e-9 pixel
        /// gives (2, −3). A zero pixel size yields float infinity or NaN, not an exception. Source
        /// systems other than the four listed throw.
        /// </summary>
        private static SizeF ConvertToPixel(SizeF physicalVector, SizeF pixelSize, CoordinateSystem from)
        {
            if (from == CoordinateSystem.Cartesian || from == CoordinateSystem.Physical ||
                from == CoordinateSystem.Unknown || from == CoordinateSystem.BeamShift)
                return new SizeF(1.0f * physicalVector.Width / pixelSize.Width, -1.0f * physicalVector.Height / pixelSize.Height);

            throw new NotImplementedException();
        }

        /// <summary>
        /// Exact inverse of ConvertToPixel for the four listed systems: pixel (2, −3) with a 1e-9
        /// pixel returns (2e-9, 3e-9). StageTilt always maps to a zero vector.
        /// </summary>
        private static SizeF ConvertFromPixel(SizeF pixelVector, SizeF pixelSize, CoordinateSystem to)
        {
            switch (to)
            {
                case CoordinateSystem.Cartesian:
                case CoordinateSystem.Physical:
                case CoordinateSystem.Unknown:
                case CoordinateSystem.BeamShift:
                    {
                        return new SizeF(1.0f * pixelVector.Width * pixelSize.Width, -1.0f * pixelVector.Height * pixelSize.Height);
                    }
                case CoordinateSystem.StageTilt:
                    return new SizeF(0, 0);
                default:
                    throw new NotImplementedException();
            }
        }
        
        /// <summary>
        /// Starts from the image's stored stage position and takes the pixel size from its
        /// SpatialScale, throwing ArgumentException when that is missing. It offsets the pixel from
        /// the image centre, converts with the Y flip, and adds the result to X and Y while keeping
        /// Z, A and B. Example: a 1024×1024 image, pixel (612, 412) and a 1e-9 pixel size give
        /// (+1e-7, +1e-7). Unlike GetPixelPosition, it applies no binning or tilt correction.
        /// </summary>
        private StagePosition GetStagePositionUsingImage(MicroscopeImage image, PointF pixPos)
        {
            StagePosition stagePos = image.MicroscopeData.Stage.Position;
            SizeF pixelSize;

            if (image.SpatialScale != null)
                pixelSize = new SizeF((float)image.SpatialScale.Value.PixelSize.X.Value,
                                      (float)image.SpatialScale.Value.PixelSize.Y.Value);
            else
                throw new ArgumentException("The supplied image does not have a pixel size in its metadata");

            PointF imageCenterDistance = new PointF(pixPos.X - (image.Size.Width / 2),
                                                    pixPos.Y - (image.Size.Height / 2));

            SizeF physicalPos = ConvertFromPixel(new SizeF(imageCenterDistance.X, imageCenterDistance.Y),
                                                      pixelSize, CoordinateSystem.Cartesian);

            stagePos.X += physicalPos.Width;
            stagePos.Y += physicalPos.Height;

            return stagePos;
        }
    }
}
