/*
 * Runs fiducial acquisition for holder alignment on a Phenom microscope through a fixed call
 * order. OnStartHolderWork records the definitions and the current HFW. PrepareFiducialAcquisition
 * merges the parameters and can move the stage and apply settings. AcquireFiducialImage scans a
 * grid of tiles around the fiducial and stitches them into one grayscale TIFF. Brightness,
 * contrast and working distance read back afterwards go into a new holder calibration when they
 * drifted, and OnFinishHolderWork restores the HFW and returns that calibration. The
 * fiducialParameters and fiducialPosition fields carry state from the prepare step into the
 * acquire step.
 */
namespace Maps.Plugin.Phenom.Manager
{
    #region using

    using System;
    using System.Drawing;

    using Rendario.Applications.Perseus.Base.Types;

    using Maps.Common.Types;
    using Maps.Common.Utils;
    using Maps.Plugins.Data.Holder;
    using Maps.Plugins.Interfaces;
    using Maps.Plugins.Services;
    using Maps.Plugins.Services.DataTypes;

    using OpenCvSharp.WpfExtensions;

    using PhenomWorld.Net;

    using System.Windows.Media;
    using System.Windows.Media.Imaging;

    #endregion

    /// <summary>
    /// The service providing specific methods of holder acquisition on Phenom microscopes.
    /// </summary>
    public class PhenomHolderAlignService : IHolderAcquisition
    {
        #region Fields

        /// <summary>
        /// Guards parameter application in PrepareFiducialAcquisition with a lock taken on the
        /// caller's lockKey.
        /// </summary>
        private readonly Maps.Plugins.Interfaces.Services.ISystemLockService systemLockService;

        /// <summary>
        /// The plugin descriptor.
        /// </summary>
        private readonly IPluginDescriptor pluginDescriptor;

        /// <summary>
        /// Source of every microscope read and action here; CanAlign tolerates it being null, but
        /// the other methods dereference it directly.
        /// </summary>
        private readonly PhenomMicroscopeManager microscopeManager;

        /// <summary>
        /// The fiducial parameters.
        /// </summary>
        private PhenomFiducialParameters fiducialParameters;

        /// <summary>
        /// The holder definition.
        /// </summary>
        private IHolderDefinition holderDefinition;

        /// <summary>
        /// Calibration passed to OnStartHolderWork; may be null, in which case BuildNewCalibration
        /// copies holderDefinition instead.
        /// </summary>
        private IHolderDefinition holderCalibration;

        /// <summary>
        /// HFW captured at the start of holder work and restored by OnFinishHolderWork; null means
        /// nothing has been captured since the last finish.
        /// </summary>
        private Length? originalHfw = null;

        /// <summary>
        /// Start position of the fiducial
        /// </summary>
        private Position fiducialPosition;

        /// <summary>
        /// Backing value for CurrentActivityDescription; it starts empty, so the first non-empty
        /// assignment raises CurrentActivityChanged.
        /// </summary>
        private string currentActivityDescription = String.Empty;

        /// <summary>
        /// Calibration built lazily by BuildNewCalibration during one holder session; reset to null
        /// by OnStartHolderWork and returned by OnFinishHolderWork.
        /// </summary>
        private IHolderDefinition newHolderCalibration = null;

        /// <summary>
        /// Calibrated parameters received by the latest PrepareFiducialAcquisition call, or null
        /// when they were not PhenomFiducialParameters.
        /// </summary>
        private PhenomFiducialParameters currentCalibratedFiducialParameters = null;

        /// <summary>
        /// Copied last in PrepareMicroscopeParameters; OnStartHolderWork clears it for every new
        /// holder session.
        /// </summary>
        private PhenomFiducialParameters calibratedFiducialParametersChangeset = null;

        #endregion

        #region Construct

        /// <summary>
        /// Initializes a new instance of the <see cref="PhenomHolderAlignService"/> class.
        /// </summary>
        /// <param name="pluginDescriptor">
        /// The plugin descriptor.
        /// </param>
        public PhenomHolderAlignService(PhenomMicroscopeManager microscopeManager, IServiceLocator serviceFactory, IPluginDescriptor pluginDescriptor, Maps.Plugins.Interfaces.Services.ISystemLockService systemLockService)
        {
            this.pluginDescriptor = pluginDescriptor;
            this.microscopeManager = microscopeManager;
            this.systemLockService = systemLockService;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets the plugin guid.
        /// </summary>
        public Guid PluginGuid
        {
            get
            {
                return this.pluginDescriptor.PluginGuid;
            }
        }

        /// <summary>
        /// Is the microscope ready for an holder alignment work?
        /// </summary>
        public bool CanAlign
        {
            get
            {
                // False when the manager is null or reports not connected, because a
                // null-conditional result never equals true.
                return this.microscopeManager?.IsConnected == true;
            }
        }

        public string CurrentActivityDescription
        {
            get => this.currentActivityDescription;
            set
            {
                // The event fires only on an actual change, so assigning the same text twice
                // raises it once.
                if(this.currentActivityDescription != value)
                {
                    this.currentActivityDescription = value;
                    CurrentActivityChanged?.Invoke(this, new EventArgs<string>(this.currentActivityDescription));
                }
            }
        }

        #endregion

        public event EventHandler<EventArgs<string>> CurrentActivityChanged;

        #region

        /// <summary>
        /// Call before the mark search starts.
        /// </summary>
        /// <param name="holderInfo">The holder.</param>
        /// <param name="holderDefinition">A more accurate holder definition. This definition should usually be stored in the <see cref="IHolderAcquisition.OnFinishHolderWork"/> method.</param>
        /// <param name="holderCalibration">The holder calibration. Might  be <see langword="null"/> if not calibrated.</param>
        /// <param name="noStagePositioning">Flag indicating if stage positioning should be ommited.</param>
        public void OnStartHolderWork(IHolderInfo holderInfo, IHolderDefinition holderDefinition, IHolderDefinition holderCalibration, bool noStagePositioning, object lockKey)
        {
            // Resets the per-session state; the HFW read here is what OnFinishHolderWork later
            // restores.
            this.holderDefinition = holderDefinition;
            this.holderCalibration = holderCalibration;
            this.newHolderCalibration = null;
            this.originalHfw = this.microscopeManager.Hfw;
            this.calibratedFiducialParametersChangeset = null;
        }

        /// <summary>
        /// Very last call, before the mark is going to be searched.
        /// </summary>
        /// <param name="fiducial">The fiducial to be found.</param>
        /// <remarks>Holder can prepare its fiducial-specific microscope settings and move the stage to the expected position.
        /// The expected position may not take into account the last calibration results.</remarks>
        public void PrepareFiducialAcquisition(IHolderInfo holderInfo, IFiducialInfo fiducial, Position? position, object definedAcquisitionParameters, object calibratedAcquisitionParameters, bool moveStage, bool setParameters, object lockKey)
        {
            using (this.microscopeManager.CreateExclusiveLock())
            {
                // The merged parameters are kept in a field because AcquireFiducialImage and
                // ScanChangedAcquisitionParameters read them afterwards.
                this.fiducialParameters = this.PrepareMicroscopeParameters(fiducial, definedAcquisitionParameters, calibratedAcquisitionParameters);
                if(this.fiducialParameters != null)
                {
                    // Recaptures the HFW if OnFinishHolderWork already cleared it, so a prepare
                    // without a fresh start still leaves a value to restore.
                    if(this.originalHfw == null)
                    {
                        this.originalHfw = this.microscopeManager.Hfw;
                    }
                    if (moveStage && position != null)
                    {
                        this.CurrentActivityDescription = $"Moving to: {fiducial.Name}";
                        // Only X and Y are set, leaving the other axes untouched;
                        // AcquireFiducialImage centres its grid on this stored position, which
                        // only this branch assigns.
                        fiducialPosition = new Position(position.Value.X, position.Value.Y, null, null, null, null);
                        this.microscopeManager.MoveTo(lockKey, fiducialPosition);
                    }
                    if (setParameters)
                    {
                        using (this.systemLockService.Lock(lockKey))
                        {
                            // The working distance is set on its own before the other settings,
                            // and only when the merged parameters define one.
                            if (this.fiducialParameters.WD is double wd)
                            {
                                this.microscopeManager.SetWorkingDistance(wd);
                            }
                            // The parameter object passes through the manager first and then
                            // receives the fiducial's values, so the fiducial's values are the
                            // ones applied last.
                            var microscopeParameters = new PhenomAcquisitionParameters();
                            this.microscopeManager.ApplyMicroscopeSettings(microscopeParameters);
                            this.fiducialParameters.ApplyToParameters(microscopeParameters);
                            this.microscopeManager.ApplyAcquisitionParameters(lockKey, microscopeParameters);
                        }
                    }
                }
            }
        }

        public IFiducialAcquisitionInfo AcquireFiducialImage(IHolderInfo holderInfo, IFiducialInfo fiducial, object lockKey)
        {
            using (this.microscopeManager.CreateExclusiveLock())
            {
                // The stitched canvas holds all tiles with their overlaps removed. Example: 3
                // columns of 1024 px at 10 % overlap give 3*1024 - 2*0.1*1024 = 2867.2, truncated
                // to 2867 px; a 1x1 grid gives exactly the tile size.
                FiducialGrid gridParams = fiducialParameters.Grid;
                var pixelSize = (ScanResolution)fiducialParameters.Resolution;
                int width = (int)(gridParams.Columns*pixelSize.Width - (gridParams.Columns -1)*(gridParams.OverlapPercentage / 100.0) * pixelSize.Width);
                int height = (int)(gridParams.Rows*pixelSize.Height - (gridParams.Rows -1)*(gridParams.OverlapPercentage / 100.0)*pixelSize.Height);

                // Gray8 canvas at 96 dpi; tiles are written into it at positions derived from
                // where the stage actually was when each one was grabbed.
                System.Windows.Media.Imaging.WriteableBitmap fiducialImage = new System.Windows.Media.Imaging.WriteableBitmap(width, height, 96, 96, System.Windows.Media.PixelFormats.Gray8, null);

                // One file per fiducial GUID in the temp folder; FileMode.Create below overwrites
                // any earlier acquisition of the same fiducial.
                string temporaryFileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), $"Fiducial_{fiducial.FiducialGuid}");

                PhenomWorld.Net.SizeD imagePixelSize = new PhenomWorld.Net.SizeD();
                // Row 0 is the top row and column 0 the left column, matching
                // CalculateTilePosition.
                for(int row = 0; row < gridParams.Rows; row++)
                {
                    for(int column = 0; column < gridParams.Columns; column++)
                    {
                        Position tilePosition = this.CalculateTilePosition(fiducialParameters, fiducialPosition, row, column);

                        this.microscopeManager.MoveTo(lockKey, tilePosition);

                        PhenomWorld.Net.PhenomImage phenomImage = this.microscopeManager.GrabImage(lockKey);
                        // The pixel size of the last tile grabbed is the one used below for the
                        // field of view and the returned pixel size.
                        imagePixelSize = phenomImage.Metadata.PixelSize;
                        // Uses the stage position reported in the image metadata rather than the
                        // requested tile position, so placement follows where the image was really
                        // taken.
                        Position diffPosition = new Position(Length.FromMeters(phenomImage.Metadata.Position.X), Length.FromMeters(phenomImage.Metadata.Position.Y));
                        Position imageFromOriginPosition = new Position(diffPosition.X - fiducialPosition.X,
                         diffPosition.Y - fiducialPosition.Y);

                        // Metre offsets from the fiducial centre become pixel offsets, truncated
                        // toward zero; for example 90 µm at 0.1 µm per pixel gives 900 px.
                        var imageXOffsetPx = (int)(imageFromOriginPosition.X.Value.Meters/imagePixelSize.Width);
                        var imageYOffsetPx = (int)(imageFromOriginPosition.Y.Value.Meters/imagePixelSize.Height);
                        int imagePositionIntoSourceImageX = width/2 - phenomImage.Image.Width/2 + imageXOffsetPx;
                        // Y is subtracted because stage Y grows upward while bitmap rows grow
                        // downward, so a tile above the centre lands nearer the top of the canvas.
                        int imagePositionIntoSourceImageY = height/2 - phenomImage.Image.Height/2 - imageYOffsetPx;

                        BitmapSource bitmapSource = phenomImage.Image.ToBitmap().ToBitmapSource();

                        // The tile is copied into an intermediate buffer and then written into the
                        // canvas at the computed rectangle.
                        using(ImageBuffer bitmapImageBuffer = ImageBuffer.FromBitmapSource(bitmapSource))
                        {
                            var sourceRect = new System.Windows.Int32Rect(0, 0, bitmapSource.PixelWidth, bitmapSource.PixelHeight);
                            var destination = new System.Windows.Int32Rect(imagePositionIntoSourceImageX, imagePositionIntoSourceImageY, bitmapSource.PixelWidth, bitmapSource.PixelHeight);

                            bitmapSource.CopyPixels(sourceRect, bitmapImageBuffer.Buffer, bitmapImageBuffer.Size, bitmapImageBuffer.Stride);

                            fiducialImage.WritePixels(destination, bitmapImageBuffer.Buffer, bitmapImageBuffer.Size, bitmapImageBuffer.Stride);
                        }

                        // The TIFF is rewritten after every tile, so the file holds the canvas as
                        // stitched so far and the final pass leaves the full mosaic.
                        using (var fileStream = new System.IO.FileStream(temporaryFileName, System.IO.FileMode.Create))
                        {
                            System.Windows.Media.Imaging.TiffBitmapEncoder tiffBitmapEncoder = new System.Windows.Media.Imaging.TiffBitmapEncoder();
                            tiffBitmapEncoder.Frames.Add(System.Windows.Media.Imaging.BitmapFrame.Create(fiducialImage));
                            tiffBitmapEncoder.Save(fileStream);
                        }
                    }
                }

                var xLength = fiducialPosition.X.Value;
                var yLength = fiducialPosition.Y.Value;
                // Field of view of the whole canvas in stage coordinates, anchored at the fiducial
                // position, with a size of canvas pixels times the last tile's pixel size.
                FovRectangle sourceImageFovInMicroscopeCs = new FovRectangle(xLength, yLength, Length.FromMeters(width * imagePixelSize.Width), Length.FromMeters(height * imagePixelSize.Height));
                // The returned position carries zero rotation alongside the fiducial's X and Y.
                Position fiducialPositionForSourceImage = new Position(fiducialPosition.X, fiducialPosition.Y, null, Angle.FromDegrees(0), null, null);

                // A non-null result means brightness, contrast or working distance differ from the
                // requested values; it then becomes this fiducial's entry in the new calibration.
                PhenomFiducialParameters newAcquisitionParam = this.ScanChangedAcquisitionParameters();
                BuildNewCalibration(fiducial, newAcquisitionParam);
                 
                return new AcquisitionInfo(temporaryFileName, newAcquisitionParam,fiducialPositionForSourceImage, sourceImageFovInMicroscopeCs, width, height, new SizeLength(Length.FromMeters(imagePixelSize.Width), Length.FromMeters(imagePixelSize.Height)));
            }
        }

        /// <summary>
        /// Called when fiducial is no longer being searched.
        /// </summary>
        /// <param name="holderInfo">The holder.</param>
        /// <remarks>Holder can reset its microscope specific settings and reset (update its status variables).</remarks>
        public IHolderDefinition OnFinishHolderWork(IHolderInfo holderInfo, object lockKey)
        {
            // Restores the HFW captured at start or prepare, then clears it so a second finish
            // does nothing.
            if(this.originalHfw != null)
            {
                this.microscopeManager.SetHfw(this.originalHfw.Value.Meters);
            }
            this.originalHfw = null;
            // Null when no acquisition in this session found changed parameters.
            return this.newHolderCalibration;
        }

        public string GetPrepareDialogText(IHolderInfo holderInfo, IFiducialInfo fiducialInfo)
        {
            return "Please prepare microscope. Adjust microscope settings and optimize the image.";
        }

        public string GetFailedDialogText(IHolderInfo holderInfo, IFiducialInfo fiducialInfo)
        {
            return "You may need to adjust microscope settings and optimize the image to find the fiducial.";
        }

        #endregion

        /// <summary>
        /// Computes the stage centre of tile (row, column) so the grid is centred on the fiducial
        /// and neighbouring tiles overlap by the configured percentage. The horizontal pitch is the
        /// HFW reduced by the overlap, and the vertical pitch is additionally scaled by the
        /// resolution's height/width ratio; the HFW must be in metres because it is combined with
        /// metre coordinates. Example: HFW 100 µm, 10 % overlap, 3 columns give a pitch of 90 µm,
        /// column 0 at fiducial X - 90 µm and column 2 at + 90 µm.
        /// </summary>
        private Position CalculateTilePosition(PhenomFiducialParameters fiducialParams, Position position, int row, int column)
        {
            var grid = fiducialParams.Grid;
            var hfw = fiducialParameters.Hfw.Value;
            double hfwXspace = hfw * (1 - grid.OverlapPercentage / 100.0);
            double hfwYspace = hfw * fiducialParams.Resolution.Height / fiducialParams.Resolution.Width * (1 - (grid.OverlapPercentage / 100.0));

            double gridXMove = hfwXspace * (grid.Columns -1);
            double gridYMove = hfwYspace * (grid.Rows -1);

            double fiducialX = position.X.Value.Meters;
            double fiducialY = position.Y.Value.Meters;

            //XY[column, row] tile it's position in the grid
            double tileX = fiducialX - (gridXMove / 2.0) + column * hfwXspace;
            // Row 0 sits at the top (largest Y) and later rows step downward, matching the canvas
            // placement in AcquireFiducialImage.
            double tileY = fiducialY + (gridYMove / 2.0) - row * hfwYspace;

            //Calculate new tile position after rotation
            double tileXRelativePosCenter = tileX - fiducialX;
            double tileYRelativePosCenter = tileY - fiducialY;

            // With the angle at zero, cosine is 1 and sine is 0, so the rotation below returns the
            // tile coordinates unchanged.
            double sqAngle = 0.0 * (Math.PI /-180.0);

            double cosSqAngle = Math.Cos(sqAngle);
            double sinSqAngle = Math.Sin(sqAngle);

            double rotY = cosSqAngle * tileXRelativePosCenter - sinSqAngle * tileYRelativePosCenter + fiducialX;
            double rotX = sinSqAngle * tileXRelativePosCenter + cosSqAngle * tileYRelativePosCenter + fiducialY;

            Length? rotatedX = Length.FromMeters(rotY);
            Length? rotatedY = Length.FromMeters(rotX);

            return new Position(rotatedX, rotatedY, null);
        }

        /// <summary>
        /// Builds the effective parameters by copying the defined, then the calibrated, then the
        /// session changeset values into a fresh object in that order; a missing grid becomes a
        /// single tile with no overlap.
        /// </summary>
        private PhenomFiducialParameters PrepareMicroscopeParameters(IFiducialInfo fiducial, object definedParameters, object calibratedParameters)
        {
            var param = new PhenomFiducialParameters();

            param.CopyFrom(definedParameters as PhenomFiducialParameters);
            // Calibrated parameters that are null or not Phenom parameters leave this field null.
            this.currentCalibratedFiducialParameters = calibratedParameters as PhenomFiducialParameters;
            param.CopyFrom(this.currentCalibratedFiducialParameters);
            param.CopyFrom(this.calibratedFiducialParametersChangeset);

            if(param.Grid == null)
            {
                param.Grid = new FiducialGrid(1, 1, 0);
            }

            return param;
        }

        /// <summary>
        /// Reads brightness, contrast and working distance back from the microscope and returns a
        /// copy of the requested parameters with each value that drifted beyond its tolerance
        /// (0.02, 0.1 and 0.0004) replaced; returns null when none differ.
        /// </summary>
        private PhenomFiducialParameters ScanChangedAcquisitionParameters()
        {
            bool hasChanged = false;
            PhenomFiducialParameters changedParameters = this.fiducialParameters.CreateCopy();

            var brightness = this.microscopeManager.Brightness;
            // A requested value of null makes the comparison null rather than false, so settings
            // that were not requested are never reported as changed.
            if(this.fiducialParameters.Brightness?.DoubleEqualsWithDelta(brightness, 0.02) == false)
            {
                changedParameters.Brightness = brightness;
                hasChanged = true;
            }

            var contrast = this.microscopeManager.Contrast;
            if(this.fiducialParameters.Contrast?.DoubleEqualsWithDelta(contrast, 0.1) == false)
            {
                changedParameters.Contrast = contrast;
                hasChanged = true;
            }

            var wd = this.microscopeManager.WorkingDistance;
            // A microscope that reports no working distance is treated as unchanged.
            if(wd != null)
            {
                var nonNullWd = wd.GetValueOrDefault();
                if(this.fiducialParameters.WD?.DoubleEqualsWithDelta(nonNullWd, 0.0004) == false)
                {
                    changedParameters.WD = nonNullWd;
                    hasChanged = true;
                }
            }

            return hasChanged ? changedParameters : null;
        }

        /// <summary>
        /// Records changed parameters as a fiducial definition in the session calibration; a null
        /// input, meaning nothing changed, leaves the calibration untouched.
        /// </summary>
        private void BuildNewCalibration(IFiducialInfo fiducial, PhenomFiducialParameters calibratedParameters)
        {
            if(calibratedParameters != null)
            {
                if(this.newHolderCalibration == null)
                {
                    // Created once per session from the existing calibration when there is one,
                    // otherwise from the plain definition; CreateFromDefnition throws if that is
                    // not a PhenomHolderDefinition.
                    this.newHolderCalibration = PhenomHolderDefinition.CreateFromDefnition(this.holderCalibration ?? this.holderDefinition, this.microscopeManager.Phenom);
                }
                var newDefinition = new PhenomFiducialDefinition(fiducial, calibratedParameters.CreateCopy());
                // Removing first lets Add replace an existing entry for the same fiducial instead
                // of throwing on the duplicate key.
                this.newHolderCalibration.FiducialDefinitions.Remove(fiducial.FiducialGuid);
                this.newHolderCalibration.FiducialDefinitions.Add(fiducial.FiducialGuid, newDefinition);
            }
        }

    }
}
